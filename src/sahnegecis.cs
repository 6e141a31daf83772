/*
 * Gives menu buttons a way to change scene or quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class sahnegecis : MonoBehaviour
{
    public void SahneGecis(string sahnegecis)
    {
        // The string argument is not used, so every call loads build index 2.
        SceneManager.LoadScene(2); // kolay olmayan menüye gitmesi için
    }
    public void oyundancık()
    {
        Application.Quit();
    }
}
