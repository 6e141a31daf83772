using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Applies the saved sound and control settings every frame, so changes made in menus take effect
/// at once.
/// </summary>
public class seskontrol : MonoBehaviour
{
    AudioSource sesknt;
    void Start()
    {
        sesknt = GetComponent<AudioSource>(); 
    }
    void Update()
    {
        
        // sesdurum 0 means sound on, and a missing key also counts as on.
        if(PlayerPrefs.GetInt("sesdurum") == 0)// ses açık iken
        {
            sesknt.mute = false;
        }
        else// ses kapalıyken
        {
            sesknt.mute = true;
        }

        if(PlayerPrefs.GetInt("gyrodurum") == 0)// gyro tek tuşluyken
        {
            // Button mode: tilt control is off and the on-screen buttons are shown.
            GameObject.Find("character").GetComponent<cyro>().enabled = false;// eğer bu false ise kodu kapatır.
            // GameObject.Find can't find inactive objects, so once a button is hidden, activating
            // it this way fails on the next call.
            GameObject.Find("btnLeft").SetActive(true);
            GameObject.Find("btnRight").SetActive(true);
            GameObject.Find("FireButton").SetActive(true);
            GameObject.Find("GyroFireButton").SetActive(false);
        }
        else // gyro çift tuşsuyken
        {
           
            // Tilt mode: the cyro script steers the ship and only the tilt fire button is shown.
            GameObject.Find("character").GetComponent<cyro>().enabled = true;
            GameObject.Find("btnLeft").SetActive(false);
            GameObject.Find("btnRight").SetActive(false);
            GameObject.Find("FireButton").SetActive(false);
            GameObject.Find("GyroFireButton").SetActive(true);
        }
    }
}
