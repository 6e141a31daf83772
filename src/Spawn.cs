using UnityEngine;

/// <summary>
/// Every spawnRate seconds it makes one of its prefabs, picked at random, at a random x between minX
/// and maxX and at its own y. EnemyControl raises the rate with the score.
/// </summary>
public class Spawn : MonoBehaviour
{
    public GameObject[] prefabs;
    public float spawnRate = 1.2f;
    public float minX;
    public float maxX;
    private float timer;

    void Update()
    {
        timer -= Time.deltaTime;
        if(timer <= 0)
        {
            timer = spawnRate;
            Vector3 pos = new Vector3(Random.Range(minX, maxX), transform.position.y);
            Instantiate(prefabs[Random.Range(0, prefabs.Length)], pos, Quaternion.identity);
        }
    }
}
