/*
 * Moves an enemy straight down and destroys it when shot, while also raising the game's difficulty
 * from the shared score. Each frame the enemy sets its Rigidbody2D velocity from moveSpeed. It
 * then compares Score.killScore.skor against a ladder of thresholds and writes both its own speed
 * and the spawnRate of the Spawn component on "EnemySpawner". Every live enemy repeats these
 * writes, so all of them agree on the same values. A trigger hit from a "Bullet" or "WaveMonster"
 * starts the death sequence and adds 10 points.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class EnemyControl : MonoBehaviour
{
    private Rigidbody2D rb;
    private GameObject target;
    public float moveSpeed;
    private Vector2 directionToTarget;
    public GameObject explosion;
    public AudioClip soundEf;
    Animator anim;
    BoxCollider2D bu;
    private SpriteRenderer[] fireSprites;
    
    void Start()
    {
        target = GameObject.Find("character");
        rb = GetComponent<Rigidbody2D>();
        // This replaces any Inspector value, so each enemy starts at -1 (downward) until the score
        // ladder below changes it.
        moveSpeed = -1f;
        anim = GetComponent<Animator>();
        bu = GetComponent<BoxCollider2D>();
    }
    void Update()
    {
        // Velocity is set before the ladder runs, so a speed change takes effect on the next
        // frame.
        MoveMonster();
//----------------------------------------------Skora göre hızlanma---------------------------------
        if(Score.killScore.skor >= 100)//orta
        {
            // These are separate ifs, not else-ifs, so every threshold reached overwrites the last
            // and the highest one wins. For example, at skor 1200 the blocks for 100 through 1000
            // all run, which leaves moveSpeed -2.8 and spawnRate 0.8. Below 100 nothing here runs,
            // so speed stays at -1.
            moveSpeed = -1.4f;///1.4
            GameObject.Find("EnemySpawner").GetComponent<Spawn>().spawnRate = 1.1f;///1.1
        }
        if(Score.killScore.skor >= 200)//orta
        {
            moveSpeed = -1.8f;/// 1.8
            GameObject.Find("EnemySpawner").GetComponent<Spawn>().spawnRate = 1f;///1
        }
        if(Score.killScore.skor >= 300)//orta
        {
            moveSpeed = -2.2f;///2.2
            GameObject.Find("EnemySpawner").GetComponent<Spawn>().spawnRate = 0.95f;///0.95
        }
        if(Score.killScore.skor >= 400)//Orat
        {
            moveSpeed = -2.4f;///2.4
            GameObject.Find("EnemySpawner").GetComponent<Spawn>().spawnRate = 0.9f;///0.9
        }
        if(Score.killScore.skor >= 500)//son
        {
            moveSpeed = -2.6f;///2.6
            GameObject.Find("EnemySpawner").GetComponent<Spawn>().spawnRate = 0.85f;///0.85
        }
        if(Score.killScore.skor >= 1000)//zor
        {
            moveSpeed = -2.8f;///2.8
            GameObject.Find("EnemySpawner").GetComponent<Spawn>().spawnRate = 0.8f;///0.8
        }
        if(Score.killScore.skor >= 1500)//zor
        {
            moveSpeed = -3f;///3
            GameObject.Find("EnemySpawner").GetComponent<Spawn>().spawnRate = 0.75f;///0.75
        }
        if(Score.killScore.skor >= 2000)//zor
        {
            moveSpeed = -3f;///3
            GameObject.Find("EnemySpawner").GetComponent<Spawn>().spawnRate = 0.7f;///0.7
        }
        if (Score.killScore.skor >= 2500)//zor
        {
            moveSpeed = -3f;///3
            GameObject.Find("EnemySpawner").GetComponent<Spawn>().spawnRate = 0.65f;///0.65
        }
        if(Score.killScore.skor >= 3000)//imkansız
        {
            moveSpeed = -3f;
            GameObject.Find("EnemySpawner").GetComponent<Spawn>().spawnRate = 0.6f;///0.6
        }
        if(Score.killScore.skor >= 3500)//imkansız
        {
            moveSpeed = -3f;
            GameObject.Find("EnemySpawner").GetComponent<Spawn>().spawnRate = 0.55f;///0.55
        }
        if(Score.killScore.skor >= 4000)//imkansız
        {
            moveSpeed = -3f;
            GameObject.Find("EnemySpawner").GetComponent<Spawn>().spawnRate = 0.45f;///0.45
        }
        if(Score.killScore.skor >= 4500)//imkansız
        {
            moveSpeed = -3f;
            GameObject.Find("EnemySpawner").GetComponent<Spawn>().spawnRate = 0.4f;
        }
        

    }
    void MoveMonster()
    {
        // Assigning the whole vector zeroes any horizontal motion, so the enemy only falls, at
        // |moveSpeed| units per second.
        rb.velocity = new Vector2(0, moveSpeed);
    }
    void OnTriggerEnter2D(Collider2D hedef)
    {

        if(hedef.gameObject.tag == "Bullet" || hedef.gameObject.tag == "WaveMonster")
        {
           
            // PlayerPrefs.GetInt returns 0 for a missing key, so sound plays by default until
            // "sesdurum" is set to 1.
            if (soundEf && PlayerPrefs.GetInt("sesdurum") == 0)
            {
                AudioSource.PlayClipAtPoint(soundEf, transform.position);
            }
            gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            // Turning the collider off stops later triggers from scoring the same enemy again
            // while the explosion animation plays.
            bu.enabled = false;
            anim.SetBool("oynat", true);
            Score.killScore.skor += 10;
            // The 1.5-second delay leaves time for the "oynat" animation, and the enemy keeps
            // falling during it because Update still runs.
            Destroy(gameObject, 1.50f);
        }
    }

        
    
    }
