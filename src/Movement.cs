using UnityEngine;

public class Movement : MonoBehaviour
{
    public GameObject character;
    private Rigidbody2D characterBody;
    private float ScreenWidth;
    public float speed = 300f;


    void Start()
    {
        ScreenWidth = Screen.width;
        characterBody = character.GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {

        for (int i = 0; i < Input.touchCount; i++)
        {
            // Each touch pushes toward its own half of the screen. Touches on both halves cancel
            // each other out.
            if (Input.GetTouch(i).position.x > ScreenWidth / 2) // eğer tık yaptığı yer ekranın sağ tarafıysa 
            {
                Hareket(1f);

            }
            // A touch exactly on the centre line matches neither side and applies no force.
            if (Input.GetTouch(i).position.x < ScreenWidth / 2) // eğer tık yaptığı yer ekranın sol tarafıysa
            {
                Hareket(-1f);

            }
        }
    }
    void FixedUpdate()
    {
    }
    void Hareket(float HorizontalInput)
    {
        // This is a force, not a set velocity, so speed builds up while the touch is held and
        // carries on after release.
        characterBody.AddForce(new Vector2(HorizontalInput * speed * Time.deltaTime, 0));

    }



}
