/*
 * Drives the player ship sideways from the CrossPlatformInput "Horizontal" axis. It banks the ship
 * around y in proportion to its speed and keeps it inside [minX, maxX] at a fixed height.
 */
using UnityEngine;

public class mov2 : MonoBehaviour
{
    public float ms = 400;
    private float directionX;
    public float minX;
    public float maxX;
    private Rigidbody2D rb;
    public float x;



    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }


    void Update()
    {
        Hareket();
    }
    void Hareket()
    {
        directionX = UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis("Horizontal");// Mobil'de yatayda basılan taraf tuşlarının bütün kodu.

    // Vertical velocity is always 0, and the axis value scales ms, so a full press gives 400 units
    // per second by default.
    rb.velocity = new Vector2(directionX * ms, 0f);
        

    }
     void FixedUpdate()
    {
        // The bank angle is velocity.x times -x. For example, a velocity of 400 with x = 0.1 gives
        // -40 degrees.
        gameObject.transform.rotation = Quaternion.Euler(0, rb.velocity.x * -x, 0);
        // Setting the position each physics step pins y at -1.212 and clamps x even when the
        // velocity would carry the ship past the limits.
        rb.position = new Vector2(Mathf.Clamp(rb.position.x, minX, maxX), -1.212f);
    }

}
