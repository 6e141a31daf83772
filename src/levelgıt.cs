/*
 * Loads a level by build index from a UI call and restores normal time.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class levelgıt : MonoBehaviour
{
    void Start()
    {
        
    }


    void Update()
    {
        
    }
    public void leveller (int levelid)
    {
        Application.LoadLevel(levelid);
         // The game-over and pause code set timeScale to 0, so it is reset here for the new level.
         Time.timeScale = 1f;
    }
}
