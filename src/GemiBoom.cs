/*
 * Handles the player ship being hit by a "Monster", "WaveMonster" or "enemybullet". If the drone
 * shield flag sh is on, the hit uses up the shield, DroneActivate.Degis is called, and the other
 * object is exploded and removed after 2 seconds. Otherwise the ship's sprite is hidden and Waiter
 * plays the "patla" animation. After one second Waiter removes the ship, shows DeadScreen with the
 * rounded score, and freezes time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class GemiBoom : MonoBehaviour
{
    Rigidbody2D rb;
    public GameObject DeadScreen;
    public Text yourScore;
    Animator anim;
    
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
    }
    IEnumerator Waiter() // boom efektinin sessizliği
    {
        Debug.Log("started");
        anim.SetBool("patla", true);
        yield return new WaitForSeconds(1f);
        Debug.Log("after 2.5f");
        
        // Destroy takes effect at the end of the frame, so the lines after it in this coroutine
        // still run.
        Destroy(gameObject);
        DeadScreen.SetActive(true);
        
        yourScore.text = Mathf.Round(Score.killScore.skor).ToString();
        // Time is stopped here, after the WaitForSeconds, because that wait uses scaled time and
        // would never finish at timeScale 0.
        Time.timeScale = 0; 
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        if( col.gameObject.tag == "Monster" || col.gameObject.tag == "WaveMonster" || col.gameObject.tag == "enemybullet") // Seçilen tag'ları burada yap.
        {
            
            if(GameObject.Find("DroneControl").GetComponent<DroneActivate>().sh)// shield
            {
                GameObject.Find("DroneControl").GetComponent<DroneActivate>().sh = false;// shield false yapar
                GameObject.Find("DroneControl").GetComponent<DroneActivate>().Degis();//calıştırır.
                // The collider is disabled first so the same object can't hit the ship again
                // during its 2-second removal delay.
                col.gameObject.GetComponent<BoxCollider2D>().enabled = false;
                col.gameObject.GetComponent<Animator>().SetBool("oynat", true);
                col.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
                Destroy(col.gameObject, 2f);
            }
            else
            {
            gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            StartCoroutine(Waiter());
            }
        }
    }
}
