/*
 * Gives UI buttons a way to load a scene by name or to quit the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class menuYonetimi : MonoBehaviour
{
    public void SahneGecis(string sahneGecis)
    {
        SceneManager.LoadScene(sahneGecis);
    }
    public void OyundanCik()
    {
        Application.Quit();
    }
}
