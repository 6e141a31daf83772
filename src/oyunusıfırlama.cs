using UnityEngine;
using UnityEngine.SceneManagement;

public class oyunusıfırlama : MonoBehaviour
{
 
    void Start()
    {
        
    }
    void Update()
    {
        
    }
    public void hersesil()
    {
        // This wipes every key, including the sound and tilt settings, not just the high score.
        PlayerPrefs.DeleteAll();// kayıt edilmiş olan verileri temizleyen kod (en çok skoru)
         // Reloading the scene makes every script read the cleared values again.
         Application.LoadLevel(Application.loadedLevel);

    }
}
