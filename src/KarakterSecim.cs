/*
 * Manages character choice on the selection screen and saves it. Start shows only the saved model
 * in both karakterler and karakterler2, which are parallel arrays. KarakterSec indices 0 to 2
 * preview a character, showing its name or a level requirement and storing secici, and 3 confirms
 * the last preview. Confirming saves "karakterler" and passes the new model's Animator to
 * KarakterHareket.
 */
using UnityEngine;
using UnityEngine.UI;

public class KarakterSecim : MonoBehaviour
{

    public GameObject[] karakterler;
    /// <summary>
    /// Indexed in step with karakterler, so it must be at least as long.
    /// </summary>
    public GameObject[] karakterler2;
    public int hKarakter;

    /// <summary>
    /// Index of the last previewed character, used when KarakterSec(3) confirms.
    /// </summary>
    public int secici;
    private Karakter karak;
    private KarakterHareket kHareket;
    public Text bilgiText;
    public Text baslikText;
    public GameObject bilgi;
    public GameObject secTusu;
    public AudioClip seci;
    void Start()
    {
        karak = GetComponent<Karakter>();
        kHareket = GetComponent<KarakterHareket>();
        for (int i = 0; i < karakterler.Length; i++)
        {
            karakterler[i].SetActive(false);
            karakterler2[i].SetActive(false);
        }

        // The saved index, 0 by default, must be within both arrays.
        hKarakter = PlayerPrefs.GetInt("karakterler");
        karakterler[hKarakter].SetActive(true);
        karakterler2[hKarakter].SetActive(true);
        bilgi.SetActive(false);

    }
    /// <summary>
    /// Each preview plays the click sound before updating the panel. Value 3 confirms secici
    /// without a sound-free check, and other values do nothing.
    /// </summary>
    public void KarakterSec(int secim)
    {
        switch (secim)
        {
            case 0:
                GetComponent<AudioSource>().PlayOneShot(seci, 1);
                SecimYazici(secim);
                secici = 0;
                break;
            case 1:
                GetComponent<AudioSource>().PlayOneShot(seci, 1);
                SecimYazici(secim);
                secici = 1;
                break;
            case 2:
                GetComponent<AudioSource>().PlayOneShot(seci, 1);
                SecimYazici(secim);
                secici = 2;
                break;
            case 3:
                GetComponent<AudioSource>().PlayOneShot(seci, 1);
                Sec(secici);
                break;

        }
    }

    /// <summary>
    /// Index 1 needs saved "seviye" of at least 5 and index 2 at least 10. Below that, the select
    /// button is hidden and the requirement is shown in the "dil" language, with no text change for
    /// other languages. Otherwise the name is shown and the button enabled.
    /// </summary>
    private void SecimYazici(int sec)
    {
        switch (sec)
        {
            case 0:
                bilgiText.text = "Huso";
                secTusu.SetActive(true);
                break;
            case 1:
                if (PlayerPrefs.GetInt("seviye") < 5)
                {
                    secTusu.SetActive(false);
                    switch (PlayerPrefs.GetInt("dil"))
                    {
                        case 0:
                            bilgiText.text = "En az 5 seviye olmalısınız.";
                            break;
                        case 1:
                            bilgiText.text = "You must be at least 5 levels.";
                            break;
                        case 2:
                            bilgiText.text = "Sie müssen mindestens 5 Stufen sein.";
                            break;
                        case 3:
                            bilgiText.text = "Vous devez avoir au moins 5 niveaux.";
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    secTusu.SetActive(true);
                    bilgiText.text = "Pilot";
                }
                break;
            case 2:
                if (PlayerPrefs.GetInt("seviye") < 10)
                {
                    secTusu.SetActive(false);
                    switch (PlayerPrefs.GetInt("dil"))
                    {
                        case 0:
                            bilgiText.text = "En az 10 seviye olmalısınız.";
                            break;
                        case 1:
                            bilgiText.text = "You must be at least 10 levels.";
                            break;
                        case 2:
                            bilgiText.text = "Sie müssen mindestens 10 Stufen sein.";
                            break;
                        case 3:
                            bilgiText.text = "Vous devez avoir au moins 10 niveaux.";
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    secTusu.SetActive(true);
                    bilgiText.text = "Nazo";
                }
                break;

        }
        bilgi.SetActive(true);
        secici = sec;
    }

    /// <summary>
    /// Sec checks no level itself; the lock relies only on secTusu being hidden in SecimYazici.
    /// </summary>
    private void Sec(int secim)
    {
        for (int i = 0; i < karakterler.Length; i++)
        {
            karakterler[i].SetActive(false);
            karakterler2[i].SetActive(false);
        }
        karakterler[secim].SetActive(true);
        PlayerPrefs.SetInt("karakterler", secim);
        karakterler2[secim].SetActive(true);
        hKarakter = PlayerPrefs.GetInt("karakterler");
        // KarakterHareket uses anim for every animation change, so it must point at the now-active
        // model.
        kHareket.anim = karakterler[secim].GetComponent<Animator>();

    }
}
