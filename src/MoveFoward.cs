/*
 * Moves the object forward along its own local +y axis at maxSpeed units per second by setting its
 * transform directly.
 */
using UnityEngine;

public class MoveFoward : MonoBehaviour
{
    private Rigidbody2D rb;
    
    public float maxSpeed;
    
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    void Update()
    {
        Vector3 position = transform.position;
        Vector3 velocity = new Vector3(0, maxSpeed * Time.deltaTime);

        position += transform.rotation * velocity;

        transform.position = position;
    }
}
