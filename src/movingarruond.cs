/*
 * Rotates the object around z from the "Horizontal" axis and moves it along its local +y from the
 * "Vertical" axis. It sets the public flag hareket whenever it is moving.
 */
using UnityEngine;

public class movingarruond : MonoBehaviour
{ 
   public float rotSpeed;
    public float maxSpeed;
    public GameObject efekt;
    public bool hareket; // bu boolean satırı ateş etme de ki duman eklemek için.
    void Update()
    {
        Quaternion rotation = transform.rotation;
        float z = rotation.eulerAngles.z;
        // The subtraction makes a positive (right) input turn clockwise, at rotSpeed degrees per
        // second.
        z -= Input.GetAxis("Horizontal") * rotSpeed * Time.deltaTime;

        rotation = Quaternion.Euler(0f, 0f, z);
        transform.rotation = rotation;

        
        Vector3 position = transform.position;
        Vector3 velocity = new Vector3(0, Input.GetAxis("Vertical") * maxSpeed * Time.deltaTime);

        position += rotation * velocity;

        transform.position = position;
        // Any nonzero vertical input sets hareket, including backward input.
        if(velocity.y != 0)
        {
            hareket = true;
        }
        else
        {
            hareket = false;
        }
        
    }
    








}
