/*
 * Fires a bullet prefab from this object along its local -y axis on a repeating timer.
 */
using UnityEngine;

public class enemyshooting : MonoBehaviour
{
    public GameObject bulletPrefabs;
    private float cooldownTimer;
    public float fireDelay = 0.25f;
    void Update()
    {
        cooldownTimer -= Time.deltaTime;

            // The timer must fall to -1.5 after being reset to fireDelay, so shots come every
            // fireDelay + 1.5 seconds. That is 1.75 s by default, with the first shot at 1.5 s.
            if(cooldownTimer <= -1.5)
            {
                cooldownTimer = fireDelay;
                Vector3 offset = transform.rotation * new Vector3(0,-0.25f,0);
                Instantiate(bulletPrefabs, transform.position + offset, transform.rotation);
            }
    }
}
