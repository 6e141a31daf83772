using UnityEngine;

/// <summary>
/// An enemy that falls, then drifts sideways toward the x position the player had when it spawned.
/// </summary>
public class ImprovedMonsters : MonoBehaviour
{
    public float moveSpeed;
    /// <summary>
    /// The player's position when this enemy spawned.
    /// </summary>
    private Vector2 target;
    public Transform player;
    public Transform smartShip;
    public float minX;
    public float maxX;
    public float x;
    private Rigidbody2D rb;
    public AudioClip soundEf;
    Animator anim;
    BoxCollider2D bu;
    bool aldi;
    
    void Start()
    {
        moveSpeed = -1f;
        player = GameObject.Find("character").transform;
        anim = GetComponent<Animator>();
        bu = GetComponent<BoxCollider2D>();
        smartShip = gameObject.transform;
        rb = GetComponent<Rigidbody2D>();
        // aldi is always false on a new instance, so each spawn takes its own target.
        if(!aldi)
        {
            target = new Vector2(player.transform.position.x, player.transform.position.y);
            aldi = true;
        }
    }

    void Update()
    {
        MoveMonster();
        // Below y 0.817 the enemy drifts sideways toward target.x, faster the farther it is, and
        // falls an extra 0.5 per second.
        if(gameObject.transform.position.y <= 0.817f )
        {
            transform.Translate(new Vector2((target.x - transform.position.x) * Time.deltaTime, - 0.5f * Time.deltaTime));
        }
    }
    void MoveMonster()
    {
       transform.Translate(new Vector3(0, moveSpeed * Time.deltaTime, 0));// bununla düşman hareketi sağlanır.
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        
        if(col.gameObject.tag == "Bullet")
        {
           
            if (soundEf && PlayerPrefs.GetInt("sesdurum") == 0)
            {
                AudioSource.PlayClipAtPoint(soundEf, transform.position);
            }
            gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            bu.enabled = false;
            anim.SetBool("oynat", true);
            Score.killScore.skor += 10;
            Destroy(gameObject, 1.50f);
        }
        // Reaching the boundary removes the enemy with the death animation but gives no score.
        if(col.gameObject.tag == "Boundery" )
        {
            gameObject.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
            bu.enabled = false;
            anim.SetBool("oynat", true);
            Destroy(gameObject, 1f);
           
        }
        
    }

    void Kamikaze()
    {
        Debug.Log("değdi");
    }
}
