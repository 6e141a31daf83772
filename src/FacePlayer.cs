/*
 * Turns this object toward the first object tagged "cakallık", searching for it each frame until
 * one exists. It turns at no more than rotSpeed degrees per second.
 */
using UnityEngine;

public class FacePlayer : MonoBehaviour
{
    [SerializeField] public Transform player;
    [SerializeField] public float rotSpeed = 90;

    void Update()
    {
        if(player == null)// sahnede eğer yoksa aşağıdaki komutları iletme hatasının düzelmesi için
        {
            GameObject oyuncu = GameObject.FindWithTag("cakallık");
            if(oyuncu != null)
                player = oyuncu.transform;
        }
        if (player == null)
            return;
        
        Vector3 direction = player.position - transform.position;
        direction.Normalize();

        // Atan2 measures the angle from +x, and the -90 makes the sprite's local +y face the
        // target. A target straight above gives 90 - 90 = 0 degrees.
        float rotationAmountZ = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg - 90;

        Quaternion turnTo = Quaternion.Euler(0 ,0 ,rotationAmountZ);

        transform.rotation = Quaternion.RotateTowards(transform.rotation, turnTo, rotSpeed * Time.deltaTime);
        
        
    }
}
