/*
 * Keeps the score in one static instance, killScore, that other scripts add kill points to. Each
 * frame it also adds time-based points and saves a new high score to PlayerPrefs "skorkayit".
 */
using UnityEngine;
using UnityEngine.UI;
public class Score : MonoBehaviour
{
    public static Score killScore;
    public float skor;
    private float previusScore;
    public Text skortxt;
    public Text highskor;
    public float scoreRate = 1;
    private void Start()
    {
        skor = 0;
        killScore = this;
        previusScore = 0;
        highskor.text = Mathf.Round(PlayerPrefs.GetFloat("skorkayit")).ToString(); // highscore yazdırır
       
    }

    public void Update()
    {

        if(skor > PlayerPrefs.GetFloat("skorkayit"))
        {
            PlayerPrefs.SetFloat("skorkayit", skor);
            highskor.text = Mathf.Round(skor).ToString(); // skor yazdırır
        }
        // previusScore is never changed from 0, so skor grows by scoreRate per second. With
        // scoreRate 1, one minute adds 60.
        skor += previusScore + Time.deltaTime * scoreRate; 
        skortxt.text =  Mathf.Round(skor).ToString(); 
        

    }

}
