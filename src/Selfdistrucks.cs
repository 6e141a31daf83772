/*
 * Controls a player bullet that removes itself after timer seconds or above y 1.45. When it hits a
 * "WaveMonster" or "Monster", it explodes the enemy, adds 10 points, and removes the enemy after
 * 1.5 seconds. When it hits a pickup tagged "BxA", "BxB" or "BxC", it switches the character's
 * PlayerShothing weapon. When it hits "BxShield", it turns on the drone shield. In every case the
 * bullet and any pickup it touches are destroyed.
 */
using UnityEngine;

public class Selfdistrucks : MonoBehaviour
{
    private DroneActivate dron;
    private Rigidbody2D rb;
    public float timer = 2;
    void Start()
    {
         rb = GetComponent<Rigidbody2D>();
        
    }

    void Update()
    {
        
        timer -= Time.deltaTime;
        if(timer <= 0f)
        {
            // The timer counts down from the Inspector value, so with the default of 2 an unhit
            // bullet lives 2 seconds.
            Destroy(gameObject);
        }
    }
    void FixedUpdate()
    {
        if(gameObject.transform.position.y >= 1.45f)
        {
            Destroy(gameObject);
        }
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        if( col.gameObject.tag == "WaveMonster") // Seçilen tag'ları burada yap.
        {
            // Destroy is deferred to the end of the frame, so the enemy changes below still run.
            Destroy(gameObject);
            col.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            // Disabling the enemy collider keeps other bullets from scoring the same kill during
            // its 1.5-second removal.
            col.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            col.gameObject.GetComponent<Animator>().SetBool("oynat", true);

            Score.killScore.skor += 10;
            Destroy(col.gameObject, 1.50f);
        }
        if(col.gameObject.tag == "Monster" )
        {
            Destroy(gameObject);
            Debug.Log("temas");
             col.gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;            
            col.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            col.gameObject.GetComponent<Animator>().SetBool("oynat", true);
            Score.killScore.skor += 10;
            Destroy(col.gameObject, 1.50f);
        }

        //Bonuslar

        else if(col.gameObject.tag == "BxA")// CollectableA
        {
            // All three flags are set before SilahDegis, because it uses the first true one in the
            // order s1, s2, s3. It also restarts the 5-second weapon timer.
            GameObject.Find("character").GetComponent<PlayerShothing>().s1 = true;
            GameObject.Find("character").GetComponent<PlayerShothing>().s2 = false;
            GameObject.Find("character").GetComponent<PlayerShothing>().s3 = false;
           GameObject.Find("character").GetComponent<PlayerShothing>().SilahDegis();
            Destroy(gameObject);
            Destroy(col.gameObject);
            Debug.Log("A");
        }
        else if(col.gameObject.tag == "BxB")//CollectableB
        {
            GameObject.Find("character").GetComponent<PlayerShothing>().s2 = true;
            GameObject.Find("character").GetComponent<PlayerShothing>().s1 = false;
            GameObject.Find("character").GetComponent<PlayerShothing>().s3 = false;
            GameObject.Find("character").GetComponent<PlayerShothing>().SilahDegis();
            Destroy(gameObject);
            Destroy(col.gameObject);
            Debug.Log("B");
        }
        else if(col.gameObject.tag == "BxC")//CollectableC
        {
            GameObject.Find("character").GetComponent<PlayerShothing>().s3 = true;
            GameObject.Find("character").GetComponent<PlayerShothing>().s2 = false;
            GameObject.Find("character").GetComponent<PlayerShothing>().s1 = false;
            GameObject.Find("character").GetComponent<PlayerShothing>().SilahDegis();
            Destroy(gameObject);
            Destroy(col.gameObject);
            Debug.Log("C");
        }
        else if(col.gameObject.tag == "BxShield")
        {
            // GemiBoom reads this flag to absorb the next hit on the ship.
            GameObject.Find("DroneControl").GetComponent<DroneActivate>().sh = true; 
            GameObject.Find("DroneControl").GetComponent<DroneActivate>().Degis();
            Destroy(gameObject); 
            Destroy(col.gameObject);
            
        }
        
    }

        
    
    }
