using UnityEngine;


public class Manager : MonoBehaviour
{
    void Awake ()
    {
        SetBool("grld", false);// eğer oyun ilk defa açılıyor sa kayıt olmasın
    }
    /// <summary>
    /// PlayerPrefs has no bool type, so bools are stored as ints: 1 for true, 0 for false.
    /// </summary>
    public static void SetBool(string name, bool booleanValue)// belirlenen boolean değeri
    {
        PlayerPrefs.SetInt(name, booleanValue ? 1 : 0);//playerprefs ile boolean değerini kayıt eder
    }

    public static bool GetBool (string name)
    {
        // Any stored value other than 1, and a missing key, reads as false.
        return PlayerPrefs.GetInt(name) == 1 ? true :false;
    }

    public static bool GetBool (string name, bool defaultValue)
    {
        // The default is used only when the key was never saved.
        if(PlayerPrefs.HasKey(name))
        {
            return GetBool(name);
        }
        return defaultValue;
    }
}
