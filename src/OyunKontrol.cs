using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OyunKontrol : MonoBehaviour
{
    public GameObject astroid;
    public Vector3 randomPos;

    // Start is called before the first frame update
    void Start()
    {
        // Spawns asteroids forever, one per second, until this object is disabled or destroyed.
        StartCoroutine(olustur());        
    }

    IEnumerator olustur(){
        while (true)
        {
            for(int i = 0; i < 10; i++){
                // All asteroids spawn at y = 1, at a random x between -randomPos.x and randomPos.x, with z
                // taken from randomPos.
                Vector3 vec = new Vector3(Random.Range(-randomPos.x, randomPos.x), 1f, randomPos.z);
                Instantiate(astroid,vec, Quaternion.identity);
                yield return new WaitForSeconds(1);
            }   
        }
    }
}
