using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// Handles player firing and temporary weapons. silah is the index of the weapon in cokluSilahlar.
/// </summary>
public class PlayerShothing : MonoBehaviour
{
     public GameObject bulletPrefabs;
     public GameObject[]cokluSilahlar;
     private float cooldownTimer;
     public float fireDelay = 0.25f;
    public AudioClip sF;
    public bool s1;
    public bool s2;
    public bool s3;
    int silah;
    void Start()
    {
        s1 = false;
        s2 = false;
        s3 = false;
        SilahDegis();

    }
    /// <summary>
    /// Only the first true flag counts, in the order s1, s2, s3. With none set, weapon 0 is used,
    /// so cokluSilahlar needs at least four entries. The running timer is stopped, so a new pickup
    /// lasts its full 5 seconds.
    /// </summary>
    public void SilahDegis()
    {
        StopAllCoroutines();
          if(s1)
        {
            silah = 1;
            StartCoroutine(SilahYokEt());
        }
        else if(s2)
        {
            silah=2;
            StartCoroutine(SilahYokEt());
        }
        else if (s3)
        {
            silah=3;
            StartCoroutine(SilahYokEt());
        }
        else
        {
            silah=0;
        }
    }
    void Update()
    {
        cooldownTimer -= Time.deltaTime;
    
        
        // Fire only triggers on a press, not a hold, and only once the cooldown has run out.
        if(CrossPlatformInputManager.GetButtonDown("Fire1") && cooldownTimer <= 0 )
        {
            if (sF && PlayerPrefs.GetInt("sesdurum") == 0)
            {
                AudioSource.PlayClipAtPoint(sF, transform.position);
            }
         cooldownTimer = fireDelay;
                Vector3 offset = transform.rotation * new Vector3(0,0.25f,0);
                Instantiate(cokluSilahlar[silah], transform.position + offset, transform.rotation);
        }
    }
    /// <summary>
    /// Each power-up lasts 5 seconds, then the flag is cleared and the weapon falls back.
    /// </summary>
    IEnumerator SilahYokEt()
    {
        if(s1)
        {
            yield return new WaitForSeconds(5f);
            s1 = false;
            SilahDegis();
        }
        else if(s2)
        {
            yield return new WaitForSeconds(5f);
            s2 = false;
            SilahDegis();
        }
        else if (s3)
        {
            yield return new WaitForSeconds(5f);
            s3 = false;
            SilahDegis();
        }
    }
        
}
