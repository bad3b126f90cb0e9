/*
 * Runs an in-game upgrade shop for three items whose levels (1 to 5) and coin balance are stored
 * in PlayerPrefs. Start loads the balance and levels, seeds unset levels to 1, then draws the
 * screen. UI buttons call Marketci, which either selects an item, buys the next level of the
 * selected item, or switches menu animations. Selecting goes through MarketSec, which writes
 * localized name, level and price text using the price table in SeviyeSec. A purchase in
 * MarketSatinAl deducts coins, saves the new level and a duration value, and redraws through
 * EkranYenile. The selected index secilen is shared state, so a purchase applies to the last item
 * selected and every redraw reuses it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Market : MonoBehaviour
{
    /// <summary>
    /// Upper bounds used only to scale the progress bars; the top-level checks in MarketSec and
    /// MarketSatinAl use the literal 5, so changing these alone does not change how many levels can
    /// be bought.
    /// </summary>
    [SerializeField]
    int maxMagnet = 5;
    [SerializeField]
    int maxParaSev = 5;
    [SerializeField]
    int maxHali = 5;

    /// <summary>
    /// Cached copies of the stored levels and coin balance, loaded in Start; each successful
    /// purchase updates both the field and its PlayerPrefs key so the two stay in step.
    /// </summary>
    [SerializeField]
    int magnetSeviye, x2ParaSeviye, ucanHaliSeviye, para;

    public Menu men;

    public Animator marketr;

    /// <summary>
    /// Price of the next level, written by SeviyeSec and read immediately afterwards by MarketSec
    /// to fill the price text.
    /// </summary>
    int seviyePara;

    /// <summary>
    /// Index of the chosen item (0, 1 or 2); it defaults to 0, so redraws and purchases before any
    /// selection act on item 0.
    /// </summary>
    int secilen;


    public Text bilgiIsimText;
    public Text bilgiParaText;
    public Text bilgiText;
    Karakter karak;

    /// <summary>
    /// Bar objects whose X scale is set to level divided by maximum in EkranYenile.
    /// </summary>
    public GameObject mikbar,halibar,x2bar;

    /// <summary>
    /// Info panel, hidden in Start and shown by Marketci when an item is picked.
    /// </summary>
    public GameObject marketBilgi;

    /// <summary>
    /// Buy control, shown by MarketSec and hidden again when the shown item is at level 5.
    /// </summary>
    public GameObject satinAltus;

    /// <summary>
    /// Not-enough-money panel; shown by a failed purchase and hidden again by every MarketSec call.
    /// </summary>
    public GameObject fullarka;

    public Text _fullText;

    public AudioClip secim;
   
    private void Start()
    {

        
        // Overrides any Inspector value with the Menu on this same GameObject; EkranYenile calls
        // men.YaziYenile, so this must succeed before the first redraw.
        men = gameObject.GetComponent<Menu>();
        // FindGameObjectWithTag returns null when no object has the tag, so these lines need a
        // Player-tagged object and a market-tagged object present in the scene or they throw.
        karak = GameObject.FindGameObjectWithTag("Player").GetComponent<Karakter>();
        marketr = GameObject.FindGameObjectWithTag("market").GetComponent<Animator>();

        //para
        para = PlayerPrefs.GetInt("Para");

        //market değerleri
        x2ParaSeviye = PlayerPrefs.GetInt("x2ParaSeviye");
        // Levels must be loaded before EkranYenile runs, because the bar scales and texts are
        // computed from these fields.
        magnetSeviye = PlayerPrefs.GetInt("magnetSeviye");
        ucanHaliSeviye = PlayerPrefs.GetInt("ucanHaliSeviye");

        // GetInt returns 0 for a missing key, so 0 marks an unset level; if any one of the three
        // is 0, all three are written as 1 and read back, which also puts the other two at 1.
        if (magnetSeviye == 0 || x2ParaSeviye == 0 || ucanHaliSeviye == 0)
        {
            PlayerPrefs.SetInt("magnetSeviye", 1);
            PlayerPrefs.SetInt("ucanHaliSeviye", 1);
            PlayerPrefs.SetInt("x2ParaSeviye", 1);

            x2ParaSeviye = PlayerPrefs.GetInt("x2ParaSeviye");
            magnetSeviye = PlayerPrefs.GetInt("magnetSeviye");
            ucanHaliSeviye = PlayerPrefs.GetInt("ucanHaliSeviye");

            EkranYenile();
        }

        // The info panel starts hidden and only appears once Marketci selects an item.
        marketBilgi.SetActive(false);
        EkranYenile();
        karak.YaziYenile();
    }

    void EkranYenile()
    {
        // The cast to float avoids integer division: level 3 with maxMagnet 5 gives a scale of
        // 0.6, where 3/5 in integers would give 0.
        mikbar.transform.localScale = new Vector3(magnetSeviye/(float)maxMagnet,1,1);
        x2bar.transform.localScale = new Vector3(x2ParaSeviye / (float)maxParaSev, 1, 1);
        halibar.transform.localScale = new Vector3(ucanHaliSeviye / (float)maxHali, 1, 1);

        // Rebuilds the info text for the current selection; as a side effect this hides fullarka,
        // which clears a failure message after a successful purchase.
        MarketSec(secilen);
        men.YaziYenile();

        karak.YaziYenile();
    }

    //seviye fiyatı seçme
    void SeviyeSec(int sec) {
        // Maps the current level to the price of reaching the next one: 1 to 2 costs 500, 2 to 3
        // costs 1500, 3 to 4 costs 3000, 4 to 5 costs 5000. For 5 or any other value seviyePara
        // keeps its previous value; MarketSec blanks the price text at level 5.
        switch (sec)
        {
            case 1:
                seviyePara = 500;
                break;
            case 2:
                seviyePara = 1500;
                break;
            case 3:
                seviyePara = 3000;
                break;
            case 4:
                seviyePara = 5000;
                break;
            // No price is assigned at the top level.
            case 5:
                break;
        }
    }
    //seçildikten sonra marketteki yazılar
    void MarketSec(int sec)
    {
        // Each case follows the same steps: localized name and level text, price from SeviyeSec,
        // buy control shown, then overwritten with a maxed-out message when the level is 5, and
        // finally fullarka hidden.
        switch (sec)
        {
            case 0:
                //Magnet
                switch (PlayerPrefs.GetInt("dil"))
                {
                    // The language index comes from the "dil" key; a value outside 0 to 3 leaves
                    // the name and level texts as they were.
                    case 0:
                        bilgiIsimText.text = "Mıknatıs";
                        bilgiText.text = "Mıknatıs Seviye: " + magnetSeviye;
                        break;
                    case 1:
                        bilgiIsimText.text = "Magnet";
                        bilgiText.text = "Magnet Level: " + magnetSeviye;
                        break;
                    case 2:
                        bilgiIsimText.text = "Magnet";
                        bilgiText.text = "Magnet Level: " + magnetSeviye;
                        break;
                    case 3:
                        bilgiIsimText.text = "Aimant";
                        bilgiText.text = "Aimant Niveau: " + magnetSeviye;
                        break;
                }
                
                // SeviyeSec must run first so seviyePara holds this item's price; for example
                // magnetSeviye 2 gives the text "1500".
                SeviyeSec(magnetSeviye);
                bilgiParaText.text = "" + seviyePara;
                

                // Shown by default and hidden just below only at the top level, so the buy control
                // reflects the item currently displayed.
                satinAltus.SetActive(true);
                //seviye son ise
                if (magnetSeviye == 5)
                {
                    // At level 5 the price and name are cleared, the level line is replaced with a
                    // maxed-out message, and the buy control is hidden.
                    bilgiParaText.text = "";
                    switch (PlayerPrefs.GetInt("dil"))
                    {
                        case 0:
                            bilgiText.text = "Mıknatıs son seviyede.";
                            break;
                        case 1:
                            bilgiText.text = "The magnet is at the end.";
                            break;
                        case 2:
                            bilgiText.text = "Die Magnete auf der letzten Ebene.";
                            break;
                        case 3:
                            bilgiText.text = "Aimants sur le dernier niveau.";
                            break;
                    }
                    
                    
                    bilgiIsimText.text = "";

                    satinAltus.SetActive(false);
                }
                
                // Hiding the failure panel here means selecting or redrawing any item dismisses an
                // earlier not-enough-money message.
                fullarka.SetActive(false);
            break;
            case 1:
                //2x para;
                
                switch (PlayerPrefs.GetInt("dil"))
                {
                    case 0:
                        bilgiIsimText.text = "2x Para";
                        bilgiText.text = "2x Para Seviye: " + x2ParaSeviye;
                        break;
                    case 1:
                        bilgiIsimText.text = "2x Money";
                        bilgiText.text = "2x Money Level: " + x2ParaSeviye;
                        break;
                    case 2:
                        bilgiIsimText.text = "2x Geld";
                        bilgiText.text = "2x Geld Level: " + x2ParaSeviye;
                        break;
                    case 3:
                        bilgiIsimText.text = "2x Argent";
                        bilgiText.text = "2x Argent Level: " + x2ParaSeviye;
                        break;
                }
                // Same price lookup as for the first item; the three items share one price table.
                SeviyeSec(x2ParaSeviye);
                bilgiParaText.text = "" + seviyePara;


                satinAltus.SetActive(true);

                //seviye son ise
                if (x2ParaSeviye == 5)
                {
                    bilgiParaText.text = "";
                    switch (PlayerPrefs.GetInt("dil"))
                    {
                        case 0:
                            bilgiText.text = "2x para son seviyede.";
                            break;
                        case 1:
                            bilgiText.text = "The 2x money is at the end.";
                            break;
                        case 2:
                            bilgiText.text = "2x Geld in der letzten Ebene.";
                            break;
                        case 3:
                            bilgiText.text = "2x argent dans le dernier niveau.";
                            break;
                    }
                    
                    bilgiIsimText.text = "";

                    satinAltus.SetActive(false);
                }
                fullarka.SetActive(false);
                break;
            case 2:
                //bulut
                switch (PlayerPrefs.GetInt("dil"))
                {
                    case 0:
                        bilgiIsimText.text = "Bulut";
                        bilgiText.text = "Bulut Seviye: " + ucanHaliSeviye;
                        break;
                    case 1:
                        bilgiIsimText.text = "Cloud";
                        bilgiText.text = "Cloud Level: " + ucanHaliSeviye;
                        break;
                    case 2:
                        bilgiIsimText.text = "Wolke";
                        bilgiText.text = "Wolke Level: " + ucanHaliSeviye;
                        break;
                    case 3:
                        bilgiIsimText.text = "Nuage";
                        bilgiText.text = "Nuage Niveau: " + ucanHaliSeviye;
                        break;
                }
                // Same price lookup for the third item, whose level lives in ucanHaliSeviye.
                SeviyeSec(ucanHaliSeviye);
                bilgiParaText.text = "" + seviyePara;


                satinAltus.SetActive(true);

                //seviye son ise
                if (ucanHaliSeviye == 5)
                {
                    bilgiParaText.text = "";
                    switch (PlayerPrefs.GetInt("dil"))
                    {
                        case 0:
                            bilgiText.text = "Bulut son seviyede.";
                            break;
                        case 1:
                            bilgiText.text = "The cloud is at the end.";
                            break;
                        case 2:
                            bilgiText.text = "Wolken auf der letzten Ebene.";
                            break;
                        case 3:
                            bilgiText.text = "Nuages \u200B\u200Bsur le dernier niveau.";
                            break;
                    }
                    
                    bilgiIsimText.text = "";

                    satinAltus.SetActive(false);
                }
                fullarka.SetActive(false);
                break;

        }

    }
    //Paran yeterli seviyeyi ise art
    void MarketSatinAl(int sec)
    {
        // The outer switch picks the item and the inner switch its current level; each step checks
        // para against the same price SeviyeSec displays. For example at level 3 with 3200 coins,
        // para becomes 200, level 4 is saved and the duration key gets 30.
        switch (sec)
        {
            case 0:
            //Magnet
            switch (magnetSeviye)
            {
                    case 1:
                        // The check is greater-or-equal, so a balance exactly equal to the price
                        // is enough and leaves 0.
                        if (para >= 500)
                        {
                            para -= 500;
                            // Coins are saved right away, before the level, so the stored balance
                            // reflects the spend.
                            PlayerPrefs.SetInt("Para", para);
                            magnetSeviye = 2;
                            PlayerPrefs.SetInt("magnetSeviye", magnetSeviye);
                            // Each level also stores a duration value: 20, 25, 30 and 37 for
                            // levels 2 to 5.
                            PlayerPrefs.SetFloat("MagnetSure", 20);

                            // The achievement is reported as 100 percent only on the first upgrade
                            // of an item (level 1 to 2); the callback ignores whether the report
                            // succeeded.
                            Social.ReportProgress(GPGSIds.achievement_shopping, 100.0f, (bool success) => {
                            });

                            // Redraw after saving so the bars and texts show the new level and
                            // price.
                            EkranYenile();
                        }
                        else
                        {
                            Debug.Log("para yok");
                            // On failure nothing is deducted or saved; the panel stays visible
                            // until the next MarketSec call.
                            fullarka.SetActive(true);
                            paradili();
                        }
                    break;
                    case 2:
                        if (para >= 1500)
                        {
                            para -= 1500;
                            PlayerPrefs.SetInt("Para", para);
                            magnetSeviye = 3;
                            PlayerPrefs.SetInt("magnetSeviye", magnetSeviye);
                            PlayerPrefs.SetFloat("MagnetSure", 25);

                            EkranYenile();
                        }
                        else
                        {
                            Debug.Log("para yok");
                            fullarka.SetActive(true);
                            paradili();
                        }
                        break;
                    case 3:
                        if (para >= 3000)
                        {
                            para -= 3000;
                            PlayerPrefs.SetInt("Para", para);
                            magnetSeviye = 4;
                            PlayerPrefs.SetInt("magnetSeviye", magnetSeviye);
                            PlayerPrefs.SetFloat("MagnetSure", 30);

                            EkranYenile();
                        }
                        else
                        {
                            Debug.Log("para yok");
                            fullarka.SetActive(true);
                            paradili();
                        }
                        break;
                    case 4:
                        if (para >= 5000)
                        {
                            para -= 5000;
                            PlayerPrefs.SetInt("Para", para);
                            magnetSeviye = 5;
                            PlayerPrefs.SetInt("magnetSeviye", magnetSeviye);
                            PlayerPrefs.SetFloat("MagnetSure", 37);

                            EkranYenile();
                        }
                        else
                        {
                            Debug.Log("para yok");
                            fullarka.SetActive(true);
                            paradili();
                        }
                        break;
                    // Already at the top level; nothing is deducted or saved and no redraw
                    // happens.
                    case 5:
                        Debug.Log("magnet full");
                        break;

            }
            break;


            case 1:
            //2xpara
            switch (x2ParaSeviye)
            {
                    case 1:
                        if (para >= 500)
                        {
                            para -= 500;
                            // Here the achievement report comes before the saves, unlike the first
                            // item, but the outcome of the step is the same.
                            Social.ReportProgress(GPGSIds.achievement_shopping, 100.0f, (bool success) => {
                            });
                            PlayerPrefs.SetInt("Para", para);
                            x2ParaSeviye = 2;
                            // The duration key for this item is x2ParaSure, with the same 20, 25,
                            // 30, 37 sequence as the first item.
                            PlayerPrefs.SetFloat("x2ParaSure", 20);
                            PlayerPrefs.SetInt("x2ParaSeviye", x2ParaSeviye);
                            



                            EkranYenile();
                        }
                        else
                        {
                            Debug.Log("para yok");
                            fullarka.SetActive(true);
                            paradili();
                        }
                        break;
                    case 2:
                        if (para >= 1500)
                        {
                            para -= 1500;
                            PlayerPrefs.SetInt("Para", para);
                            x2ParaSeviye = 3;
                            PlayerPrefs.SetFloat("x2ParaSure", 25);
                            PlayerPrefs.SetInt("x2ParaSeviye", x2ParaSeviye);

                            EkranYenile();
                        }
                        else
                        {
                            Debug.Log("para yok");
                            fullarka.SetActive(true);
                            paradili();
                        }
                        break;
                    case 3:
                        if (para >= 3000)
                        {
                            para -= 3000;
                            PlayerPrefs.SetInt("Para", para);
                            x2ParaSeviye = 4;
                            PlayerPrefs.SetFloat("x2ParaSure", 30);
                            PlayerPrefs.SetInt("x2ParaSeviye", x2ParaSeviye);

                            EkranYenile();
                        }
                        else
                        {
                            Debug.Log("para yok");
                            fullarka.SetActive(true);
                            paradili();
                        }
                        break;
                    case 4:
                        if (para >= 5000)
                        {
                            para -= 5000;
                            PlayerPrefs.SetInt("Para", para);
                            x2ParaSeviye = 5;
                            // Final upgrade; after this MarketSec shows the maxed-out message and
                            // hides the buy control.
                            PlayerPrefs.SetFloat("x2ParaSure", 37);
                            PlayerPrefs.SetInt("x2ParaSeviye", x2ParaSeviye);

                            EkranYenile();
                        }
                        else
                        {
                            Debug.Log("para yok");
                            fullarka.SetActive(true);
                            paradili();
                        }
                        break;
                    case 5:
                        Debug.Log("x2para full");
                        break;

            }
            break;


            case 2:
            //Bulut
            switch (ucanHaliSeviye)
            {
                    case 1:
                        if (para >= 500)
                        {
                            para -= 500;
                            // The achievement is again reported only on the level 1 to 2 step.
                            Social.ReportProgress(GPGSIds.achievement_shopping, 100.0f, (bool success) => {
                            });
                            PlayerPrefs.SetInt("Para", para);
                            ucanHaliSeviye = 2;
                            // The duration key for this item is ucanHaliSure, following the same
                            // sequence.
                            PlayerPrefs.SetFloat("ucanHaliSure", 20);
                            PlayerPrefs.SetInt("ucanHaliSeviye", ucanHaliSeviye);

                            EkranYenile();
                        }
                        else
                        {
                            Debug.Log("para yok");
                            fullarka.SetActive(true);
                            paradili();
                        }
                        break;
                    case 2:
                        if (para >= 1500)
                        {
                            para -= 1500;
                            PlayerPrefs.SetInt("Para", para);
                            ucanHaliSeviye = 3;
                            PlayerPrefs.SetFloat("ucanHaliSure", 25);
                            PlayerPrefs.SetInt("ucanHaliSeviye", ucanHaliSeviye);

                            EkranYenile();
                        }
                        else
                        {
                            Debug.Log("para yok");
                            fullarka.SetActive(true);
                            paradili();
                        }
                        break;
                    case 3:
                        if (para >= 3000)
                        {
                            para -= 3000;
                            PlayerPrefs.SetInt("Para", para);
                            ucanHaliSeviye = 4;
                            PlayerPrefs.SetFloat("ucanHaliSure", 30);
                            PlayerPrefs.SetInt("ucanHaliSeviye", ucanHaliSeviye);

                            EkranYenile();
                        }
                        else
                        {
                            Debug.Log("para yok");
                            fullarka.SetActive(true);
                            paradili();
                        }
                        break;
                    case 4:
                        if (para >= 5000)
                        {
                            para -= 5000;
                            PlayerPrefs.SetInt("Para", para);
                            ucanHaliSeviye = 5;
                            // Final upgrade for the third item; the next redraw shows its
                            // maxed-out message.
                            PlayerPrefs.SetFloat("ucanHaliSure", 37);
                            PlayerPrefs.SetInt("ucanHaliSeviye", ucanHaliSeviye);

                            EkranYenile();
                        }
                        else
                        {
                            Debug.Log("para yok");
                            fullarka.SetActive(true);
                            paradili();
                        }
                        break;
                    case 5:
                        Debug.Log("ucanHali full");
                        break;

            }
            break;


        }

    }
    /// <summary>
    /// Fills the not-enough-money text in the language chosen by "dil"; it is only called right
    /// after fullarka is shown in MarketSatinAl.
    /// </summary>
    void paradili()
    {
        // A language index outside 0 to 3 leaves the previous text in place.
        switch (PlayerPrefs.GetInt("dil"))
        {
            case 0:
                _fullText.text = "Yeterli paranız bulunmamaktadır.";
                break;
            case 1:
                _fullText.text = "You do not have enough money.";
                break;
            case 2:
                _fullText.text = "Ihr Geld ist nicht genug.";
                break;
            case 3:
                _fullText.text = "Votre argent ne suffit pas.";
                break;
        }
    }


    //seçmek için dışarıdaki buton
    public void Marketci(int sec)
    {
        // Button entry point: cases 0 to 2 store the selection, draw its info, show the panel and
        // play the selection sound; case 4 buys for that stored selection; other values do
        // nothing.
        switch (sec)
        {
            case 0:
                // Storing the index first matters because both the buy case and later redraws in
                // EkranYenile read secilen.
                secilen = 0;
                MarketSec(0);
                marketBilgi.SetActive(true);
                // GetComponent runs on each call, so this object needs an AudioSource alongside
                // it.
                GetComponent<AudioSource>().PlayOneShot(secim, 1F);
                break;
            case 1:
                secilen = 1;
                MarketSec(1);
                marketBilgi.SetActive(true);
                GetComponent <AudioSource>().PlayOneShot(secim, 1F);
                break;
            case 2:
                secilen = 2;
                MarketSec(2);
                marketBilgi.SetActive(true);
                GetComponent<AudioSource>().PlayOneShot(secim, 1F);
                break;
            case 3:
                // Case 3 sets animator flags on Menu's market object and on its bir Animator; it
                // leaves secilen and the info panel unchanged.
                men.market.GetComponent<Animator>().SetBool("m1", true);
                men.market.GetComponent<Animator>().SetBool("m2", false);

                men.bir.SetBool("1", false);
                men.bir.SetBool("1-2", true);
                GetComponent<AudioSource>().PlayOneShot(secim, 1F);
                break;
            case 4:
                // Buys the item last selected; with no selection since Start, secilen is 0 and the
                // first item is bought.
                MarketSatinAl(secilen);
                GetComponent<AudioSource>().PlayOneShot(secim, 1F);
                break;
        }
    }
}
