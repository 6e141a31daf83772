using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Applies the saved sound and control settings every frame, so changes made in menus take effect
/// at once.
/// </summary>
public class seskontrol : MonoBehaviour
{
    AudioSource sesknt;
    cyro gyro;
    GameObject btnLeft, btnRight, fireButton, gyroFireButton;
    void Start()
    {
        sesknt = GetComponent<AudioSource>(); 
        // Looked up once while all are active, because GameObject.Find can't find a hidden button.
        gyro = GameObject.Find("character").GetComponent<cyro>();
        btnLeft = GameObject.Find("btnLeft");
        btnRight = GameObject.Find("btnRight");
        fireButton = GameObject.Find("FireButton");
        gyroFireButton = GameObject.Find("GyroFireButton");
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
            gyro.enabled = false;// eğer bu false ise kodu kapatır.
            btnLeft.SetActive(true);
            btnRight.SetActive(true);
            fireButton.SetActive(true);
            gyroFireButton.SetActive(false);
        }
        else // gyro çift tuşsuyken
        {
           
            // Tilt mode: the cyro script steers the ship and only the tilt fire button is shown.
            gyro.enabled = true;
            btnLeft.SetActive(false);
            btnRight.SetActive(false);
            fireButton.SetActive(false);
            gyroFireButton.SetActive(true);
        }
    }
}
