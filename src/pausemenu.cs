using UnityEngine;
using UnityEngine.SceneManagement;

public class pausemenu : MonoBehaviour
{
    public GameObject pause;
    void Start()
    {
        pause.SetActive(false);
    }
    void Update()
    {
        
    }
    public void pmbutonlari (string ng)
    {
        if(ng == "pause")
        {
            pause.SetActive(true);
            // A timeScale of 0 stops Update-driven movement and the score, but the UI still takes
            // clicks.
            Time.timeScale = 0f;
        }
        else if(ng == "play")
        {
            pause.SetActive(false);
         Time.timeScale = 1f;
        }
        else if(ng == "rest")
        {
            // Time is reset after the load call, so a restart from pause doesn't begin frozen.
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex); // scene yükler
            Time.timeScale = 1f;
        }
        else if(ng == "mainmenü")
        {
            // Time is reset here too, so a game started from the menu doesn't begin frozen.
            SceneManager.LoadScene(1);// scene yükler
            Time.timeScale = 1f;
        }
    }
}
