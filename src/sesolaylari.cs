/*
 * Drives a settings screen with two toggles, sound ("sesdurum") and gyro ("gyrodurum"), stored in
 * PlayerPrefs as 0 for on and 1 for off. Each toggle shows either its "on" object (sesa, gyroa) or
 * its "off" object (sesk, gyrok). Update copies the stored values into those objects every frame.
 * sesdurumu and gyrodurumu, called with "acik" or "kapali", write new values. A missing key reads
 * as 0, so both settings start on.
 */
using UnityEngine;

public class sesolaylari : MonoBehaviour
{
    public GameObject sesa;
    public GameObject sesk;
    public GameObject gyroa;
    public GameObject gyrok;
    void Start()
    {
        
    }
    void Update()
    {
        // Reading PlayerPrefs every frame keeps the screen matching values changed elsewhere, such
        // as after PlayerPrefs is cleared.
        if(PlayerPrefs.GetInt("sesdurum") == 0)
        {
            sesa.SetActive(true);
            sesk.SetActive(false);
        }
        else
        {
            
            sesa.SetActive(false);
            sesk.SetActive(true);
        }
        if(PlayerPrefs.GetInt("gyrodurum") == 0)
        {
            gyroa.SetActive(true);
            gyrok.SetActive(false);
        }
        else
        {
            
            gyroa.SetActive(false);
            gyrok.SetActive(true);
        }
    }
    public void sesdurumu(string durum)  // ses açık ya da kapalı olmasının locik kodu
    {
        // Any string other than "acik" or "kapali" changes nothing.
        if(durum == "acik")
        {
            sesa.SetActive(true);
            sesk.SetActive(false);
            // 0 means on, and the enemy and shooting scripts play their sounds only when
            // "sesdurum" is 0.
            PlayerPrefs.SetInt("sesdurum", 0);
        }
        else if(durum == "kapali")
        {

            sesa.SetActive(false);
            sesk.SetActive(true);
            PlayerPrefs.SetInt("sesdurum", 1);
        }
    }
    public void gyrodurumu(string gyrodurum)  // gyro açık ya da kapalı olmasının locik kodu
    {
        if(gyrodurum == "acik")
        {
            gyroa.SetActive(true);
            gyrok.SetActive(false);
            // The in-game sound control script reads 0 as button controls with the gyro script
            // disabled, and 1 as gyro controls.
            PlayerPrefs.SetInt("gyrodurum", 0);
        }
        else if(gyrodurum == "kapali")
        {

            gyroa.SetActive(false);
            gyrok.SetActive(true);
            PlayerPrefs.SetInt("gyrodurum", 1);
        }
    }
}
