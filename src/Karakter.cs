using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The player's run state: score, coins, fruit, level and the three power-up timers, with the HUD
/// texts they show. It expects KarakterHareket and KarakterSeviye on the same object.
/// </summary>
public class Karakter : MonoBehaviour
{
    public bool oyun;
    public float score;
    public int para;
    /// <summary>
    /// Coins one "Para" pickup gives: the level's "seviyeEtkisi".
    /// </summary>
    public int paraGelisi;
    public int meyve;
    public int gerekliMeyve;
    public int seviye;

    public bool miknatis;
    public float magnetSure;
    public bool x2Para;
    public float x2ParaSure;
    public bool ucanHali;
    public float ucanHaliSure;

    public Text levelText;
    public Text scoreText;
    public Text paraText;
    public Text meyveText;

    private KarakterHareket hareket;

    void Start()
    {
        hareket = GetComponent<KarakterHareket>();
        seviye = PlayerPrefs.GetInt("seviye");
        if (seviye == 0)
        {
            seviye = 1;
            PlayerPrefs.SetInt("seviye", seviye);
        }
        // Writes "GerekliMeyve" and "seviyeEtkisi" for the level before YaziYenile reads them.
        GetComponent<KarakterSeviye>().YenileSeviye();
        meyve = PlayerPrefs.GetInt("Meyve");
        levelText.text = "Seviye : " + seviye;
        YaziYenile();
    }

    void Update()
    {
        if (oyun)
        {
            score = score + 100 * Time.deltaTime;
            scoreText.text = "" + Mathf.FloorToInt(score);

            if (miknatis)
            {
                magnetSure -= Time.deltaTime;
                if (magnetSure <= 0)
                {
                    miknatis = false;
                }
            }
            if (x2Para)
            {
                x2ParaSure -= Time.deltaTime;
                if (x2ParaSure <= 0)
                {
                    x2Para = false;
                }
            }
            if (ucanHali)
            {
                ucanHaliSure -= Time.deltaTime;
                if (ucanHaliSure <= 0)
                {
                    ucanHali = false;
                }
                // Rises while the cloud lasts; the last call, with ucanHali false, lands the character.
                hareket.Ucma();
            }
        }
    }

    /// <summary>
    /// Reloads coins, fruit target and coin value from PlayerPrefs and writes the coin and fruit
    /// texts. Market saves "Para" before calling it.
    /// </summary>
    public void YaziYenile()
    {
        para = PlayerPrefs.GetInt("Para");
        gerekliMeyve = PlayerPrefs.GetInt("GerekliMeyve");
        paraGelisi = PlayerPrefs.GetInt("seviyeEtkisi");
        paraText.text = "" + para;
        meyveText.text = meyve + "/" + gerekliMeyve;
    }

    public void ParaKayit()
    {
        PlayerPrefs.SetInt("Para", para);
    }

    // The durations come from Market, which writes them from level 2 on; level 1 lasts 15 s.
    public void Magnet()
    {
        magnetSure = PlayerPrefs.GetFloat("MagnetSure", 15);
    }

    public void X2()
    {
        x2ParaSure = PlayerPrefs.GetFloat("x2ParaSure", 15);
    }

    public void UcanHalici()
    {
        ucanHaliSure = PlayerPrefs.GetFloat("ucanHaliSure", 15);
    }

    /// <summary>
    /// Saves a new high score and posts the score to the leaderboard.
    /// </summary>
    public void OyunBitti()
    {
        if (score > PlayerPrefs.GetFloat("Hight Score"))
        {
            PlayerPrefs.SetFloat("Hight Score", score);
        }
        Social.ReportScore((long)score, GPGSIds.leaderboard_pixel_world_the_escape, (bool success) => { });
    }
}
