using UnityEngine;

/// <summary>
/// Tilt control: moves the ship sideways by the device's tilt. seskontrol turns it on or off.
/// </summary>
public class cyro : MonoBehaviour
{
    public float speed = 1;

    void Update()
    {
        // The position is moved directly, so mov2 setting the velocity doesn't cancel the tilt.
        transform.position += new Vector3(Input.acceleration.x * speed * Time.deltaTime, 0);
    }
}
