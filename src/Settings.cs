/*
 * Handles the settings buttons: four of them set the language and one resets saved data. Each
 * stores its choice in PlayerPrefs, updates the Menu on the same object and shows a confirmation
 * message that YaziyiiKapat hides one second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Settings : MonoBehaviour
{

public GameObject ayarlandiYazi;
public Text ayarlandiYaziText;

/// <summary>
/// Mirrors the stored language. Start reads it once, each language button updates it, and it picks
/// the reset message.
/// </summary>
public int dil;


Menu men;

public AudioClip secim;


    void Start()
    {
        men = gameObject.GetComponent<Menu>();
        dil = PlayerPrefs.GetInt("dil");
    }


/// <summary>
/// Button index and stored language differ: 0 Turkish gives dil 0, 1 English gives 1, 3 German
/// gives 2 and 4 French gives 3, while 2 resets the data.
/// </summary>
public void Settingsci(int set){
    switch (set)
    {
        case 0: // Türkçe
        GetComponent<AudioSource>().PlayOneShot(secim,1);
        PlayerPrefs.SetInt("dil",0);
        dil = 0;
        ayarlandiYazi.SetActive(true);
        ayarlandiYaziText.text="Dil Türkçe olarak ayarlandı.";
		men.DilYazi();
		StartCoroutine("YaziyiiKapat");
		
        break;

        case 1: // İngilizce
        GetComponent<AudioSource>().PlayOneShot(secim,1);
        PlayerPrefs.SetInt("dil",1);
                dil = 1;
        ayarlandiYazi.SetActive(true);
        ayarlandiYaziText.text="The language is set to English.";
		men.DilYazi();
		StartCoroutine("YaziyiiKapat");
        break;

        case 2: // Sıfırla
        GetComponent<AudioSource>().PlayOneShot(secim,1);
        // DeleteAll removes every key, including dil, oyunBaslatma and OyunBasi, before the
        // defaults below are written back; keys that are not rewritten read as 0 afterwards.
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("seviye",1);
        // OyunBasi is not rewritten, so SesKontrol's next Start replaces this 1 with 0.5.
        PlayerPrefs.SetFloat("ses",1);
		PlayerPrefs.SetInt("seviyeEtkisi",10);
		PlayerPrefs.SetInt("GerekliMeyve",10);
		PlayerPrefs.SetInt("x2ParaSeviye",1);
		PlayerPrefs.SetInt("magnetSeviye",1);
		PlayerPrefs.SetInt("ucanHaliSeviye",1);
        // YaziYenile calls DilYazi, which now reads dil as 0 and shows the Turkish texts, while
        // the message below still follows the dil field.
        men.YaziYenile();
        ayarlandiYazi.SetActive(true );
            if(dil==0){
                ayarlandiYaziText.text="Ayarlar sıfırlandı!";
            
            }if(dil==1){
                ayarlandiYaziText.text="The settings are reset!";
            
            }if(dil==2){
                ayarlandiYaziText.text="Die Einstellungen wurden zurückgesetzt!";
           
            }if(dil==3){
                ayarlandiYaziText.text="Les réglages ont été réinitialisés!";
        }
        StartCoroutine("YaziyiiKapat");
        break;

        case 3: //Almanca
        GetComponent<AudioSource>().PlayOneShot(secim,1);
        PlayerPrefs.SetInt("dil",2);
                dil = 2;
        ayarlandiYazi.SetActive(true);
        ayarlandiYaziText.text="Sprache ist auf Deutsch eingestellt.";
		men.DilYazi();
		StartCoroutine("YaziyiiKapat");
		
        break;


        case 4: // Fransızca
        GetComponent<AudioSource>().PlayOneShot(secim,1);
        PlayerPrefs.SetInt("dil",3);
                dil = 3;
        ayarlandiYazi.SetActive(true);
        ayarlandiYaziText.text="La langue a été mis en français.";
		men.DilYazi();
		StartCoroutine("YaziyiiKapat");
        break;
    }
}

    /// <summary>
    /// Each press starts its own copy, so an earlier press can hide a newer message before that
    /// message has shown for a full second.
    /// </summary>
    IEnumerator YaziyiiKapat()
        {
            yield return new WaitForSeconds(1f);
            ayarlandiYazi.SetActive(false);
            

        }
}
