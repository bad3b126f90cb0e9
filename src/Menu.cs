/*
 * Runs the main menu and the start of a run. Start wires up scene objects, seeds missing upgrade
 * levels and fills in the localized texts, and MenuTus routes each button index to sounds,
 * Animator flags and Play Games screens. Pressing Play starts Basla, which leaves the menu and
 * then either starts Basla2 at once or, while oyunBaslatma is 0, shows an intro with time frozen
 * until Update sees a tap. Basla2 plays the rocket launch, turns on the character's physics and
 * the chasers, and sets krk.oyun. The kontrol field carries the intro state from Basla to Update.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class Menu : MonoBehaviour {
	#region Değişkenler
	//!Skor Değişkenleri
	public Text _ySkor,_yPara,_yLevel,_yMeyve;
    /// <summary>
    /// Camera2DFollow on this same object; Start disables it and Basla enables it once the menu is
    /// left.
    /// </summary>
    Camera2DFollow kamera;
		
	//Sesçiler
	public AudioClip[] baslaSes; 
	public AudioSource baslaSesci;
	public GameObject patla,karakterin;
    public GameObject window;

    public Karakter krk;
    public GameObject textler;
    public GameObject market;

	//!Diğer Yazılar
	public Text _mikText,_2xText,_bulutText,_buyText,_sounText,_resetText,_secText,_yeniSkorText,_yeniLevelText;
    Animator kovalayanlar;
    public Animator bir;
    Animator iki;
    Animator settings;
    Animator karaktermenu;


    /// <summary>
    /// Each language array holds the button images matched by index to menuATus.
    /// </summary>
    public Sprite [] menuTRTus;
    public Sprite [] menuINGTus;
    public Sprite [] menuGRETus;
    public Sprite [] menuFRTus;

    public GameObject[] menuATus;

    GameObject rocket;

    public GameObject baslamaSiyah;
    
    public Text[] baslamaYazi;



    /// <summary>
    /// Intro state: 0 before the intro, 1 while Basla waits on a tap with time frozen, and 3 once
    /// that tap has started Basla2.
    /// </summary>
    int kontrol;

    public GameObject ayarlandiYazi;
	public Text ayarlandiYaziText;

    //Oyun içi menülü
    public GameObject durdurmaMenu;

	#endregion

	#region Start ve Update
	void Start () {
		krk=GameObject.FindGameObjectWithTag("Player").GetComponent<Karakter>(); 
			bir = GameObject.FindGameObjectWithTag("bir").GetComponent<Animator>();
			kovalayanlar = GameObject.Find("Kovalayanlar").GetComponent<Animator>();
			settings = GameObject.Find("Settings").GetComponent<Animator>();
			karaktermenu = GameObject.Find("KarakterMenu").GetComponent<Animator>();

            bir.SetBool("1", false);
            bir.SetBool("1-2", false);
            kovalayanlar.enabled = false;
			

		baslaSesci=GetComponent<AudioSource>();
        iki = GameObject.FindGameObjectWithTag("iki").GetComponent<Animator>();
       iki.SetBool("basla", false);

        textler.SetActive(false);
		kamera = gameObject.GetComponent<Camera2DFollow>(); kamera.enabled = false;
		
		// PlayerPrefs.GetInt gives 0 for a missing key, so on a fresh install both upgrades start
		// at level 1, while a stored level is left as it is.
		if(PlayerPrefs.GetInt("x2ParaSeviye")==0){
			PlayerPrefs.SetInt("x2ParaSeviye",1);
		}
		if(PlayerPrefs.GetInt("magnetSeviye")==0){
			PlayerPrefs.SetInt("magnetSeviye",1);
        }

        YaziYenile();
        DilYazi();
        rocket = GameObject.FindGameObjectWithTag("rocket");
        // The reference is taken before hiding because FindGameObjectWithTag does not find
        // inactive objects; Basla2 shows the rocket again.
        rocket.SetActive(false);	



           // Google Play Games'i etkinleştir
    PlayGamesPlatform.DebugLogEnabled = true;
    // Activate makes Play Games the Social platform that MenuTus's Social calls reach; the sign-in
    // result that follows is ignored.
    PlayGamesPlatform.Activate();

    // Google Play Games için giriş
    Social.localUser.Authenticate(success => { });
	}
	void Update () {
        // Reacts only while Basla has the intro on screen; Update still runs at timeScale 0, so
        // the frozen wait can be ended here.
        if (kontrol==1)
        {
            if (Input.GetKeyDown(KeyCode.A))
            {
						baslamaSiyah.SetActive(false);
						// Basla2 waits with WaitForSeconds, which uses scaled time, so timeScale
						// must be back to 1 first or the run would never start. Setting kontrol to
						// 3 stops later taps, in this frame too, from starting it again.
						Time.timeScale=1;
						StartCoroutine("Basla2");
						kontrol=3;

            }
            // The touch path mirrors the A key path above, and only a touch in its Began phase
            // counts.
            foreach (Touch t in Input.touches)
            {
                if (t.phase == TouchPhase.Began && kontrol == 1)
                {
					baslamaSiyah.SetActive(false);
					Time.timeScale=1;
					StartCoroutine("Basla2");
					kontrol=3;

                }
            }
        }

     
       
	}
	#endregion

	#region Yazılar ve silme ve butonlar
	public void YaziYenile()
	{
        // DilYazi overwrites this English label at once for languages 0 to 3; the stored float is
        // floored, so 1234.7 shows as 1234.
        _ySkor.text = "Highscore : " + Mathf.FloorToInt(PlayerPrefs.GetFloat("Hight Score"));
        DilYazi();
        _yLevel.text="x"+PlayerPrefs.GetInt("seviye");
		// Shows fruit progress as collected over required, for example 3/10.
		_yMeyve.text=PlayerPrefs.GetInt("Meyve") + "/" + PlayerPrefs.GetInt("GerekliMeyve");
		_yPara.text="" +PlayerPrefs.GetInt("Para");


	}
	
	public void MenuTus(int sec)
	{
		// Indices match the value each button passes; any other sec does nothing.
		switch(sec)
		{
            case 0:// Play butonu

            // Reports the start achievement as fully complete on every Play press; the result is
            // ignored.
            Social.ReportProgress(GPGSIds.achievement_start_the_game, 100, success => {});

			baslaSesci.PlayOneShot(baslaSes[1],1);
			// Basla waits a second before leaving the menu, so both sounds and the animations set
			// below play over the menu first.
			StartCoroutine("Basla");
            baslaSesci.PlayOneShot(baslaSes[0],1);

				// The menu's panel flags move in pairs: opening a panel sets "1" and clears "1-2",
				// and the back cases below reverse both.
				bir.SetBool("1-2",false);
				bir.SetBool("1",true);
				iki.SetBool("basla",true);
			
			break;
		

			case 1:// Cıkış butonu
			baslaSesci.PlayOneShot(baslaSes[1],1);
			Application.Quit();
			break;

			case 2: // Settings butonu
			Debug.Log("Ayarlar");
			baslaSesci.PlayOneShot(baslaSes[1],1);
			
			settings.SetBool("settingacma",true);
			bir.SetBool("1-2",false);
			bir.SetBool("1",true);
			break;

			case 3: // Market butonu
			baslaSesci.PlayOneShot(baslaSes[1],1);
			bir.SetBool("1-2",false);
			bir.SetBool("1",true);
			// The market Animator is enabled before its flags are set, so m2 and m1 take effect on
			// it.
			market.GetComponent<Animator>().enabled = true;
			market.GetComponent<Animator>().SetBool("m2", true);
			market.GetComponent<Animator>().SetBool("m1",false);
			break;

            case 4: // settingsmenu back button
			baslaSesci.PlayOneShot(baslaSes[1],1);
			settings.SetBool("settingacma",false);

			bir.SetBool("1-2",true);
			bir.SetBool("1",false);
			break;

            case 5:
            baslaSesci.PlayOneShot(baslaSes[1],1);
            Social.ShowAchievementsUI();
            break;


            case 6: // skor tablosu butonu
            baslaSesci.PlayOneShot(baslaSes[1],1);
            Social.ShowLeaderboardUI();
            break;

            case 7: // karaktermenu acma
            baslaSesci.PlayOneShot(baslaSes[1],1);
            karaktermenu.SetBool("karakterac",true);

            bir.SetBool("1-2",false);
            bir.SetBool("1",true);
            break;

            case 8: // karaktermenu cıkma
            baslaSesci.PlayOneShot(baslaSes[1],1);
            karaktermenu.SetBool("karakterac",false);
            bir.SetBool("1-2",true);
            bir.SetBool("1",false);
            break;
			
		}
	}

	public void DilYazi(){
		// A stored dil from 0 to 3 picks Turkish, English, German or French, and any other value
		// leaves every text and sprite unchanged. A missing key reads as 0 and selects Turkish.
		switch(PlayerPrefs.GetInt("dil")){
			case 0:
			_2xText.text="2x Para";
			_bulutText.text="Bulut";
			_buyText.text="Satın Al";
			_mikText.text="Mıknatıs";
			_sounText.text="Ses:";
			_resetText.text="Sıfırla";
			_secText.text="Seç";
			_ySkor.text="Yüksek Skor : "+ Mathf.FloorToInt(PlayerPrefs.GetFloat("Hight Score"));
			_yeniLevelText.text="Seviye Atlandı!";
			_yeniSkorText.text="Yeni Yüksek Skor!";
			// Swaps the five localized button images, so menuATus and each sprite array need at
			// least five entries.
			menuATus[0].GetComponent<Image>().sprite=menuTRTus[0];
            menuATus[1].GetComponent<Image>().sprite=menuTRTus[1];
            menuATus[2].GetComponent<Image>().sprite=menuTRTus[2];
            menuATus[3].GetComponent<Image>().sprite=menuTRTus[3];
            menuATus[4].GetComponent<Image>().sprite=menuTRTus[4];
			break;

			case 1:
			_2xText.text="2x Money";
			_bulutText.text="Cloud";
			_buyText.text="Buy";
			_mikText.text="Magnet";
			_sounText.text="Sound:";
			_resetText.text="Reset Data";
			_secText.text="Select";
			_ySkor.text="High Score : "+ Mathf.FloorToInt(PlayerPrefs.GetFloat("Hight Score"));
			_yeniLevelText.text="Level Up!";
			_yeniSkorText.text="New High Score!";
			menuATus[0].GetComponent<Image>().sprite=menuINGTus[0];
            menuATus[1].GetComponent<Image>().sprite=menuINGTus[1];
            menuATus[2].GetComponent<Image>().sprite=menuINGTus[2];
            menuATus[3].GetComponent<Image>().sprite=menuINGTus[3];
            menuATus[4].GetComponent<Image>().sprite=menuINGTus[4];
			break;


			case 2:
			_2xText.text="2x Geld";
			_bulutText.text="Wolke";
			_buyText.text="Kaufen";
			_mikText.text="Magnet";
			_sounText.text="Klingen:";
			_resetText.text="Reset-Daten";
			_secText.text="Wahlen";
			_ySkor.text="Hohe Werte : "+ Mathf.FloorToInt(PlayerPrefs.GetFloat("Hight Score"));
			_yeniLevelText.text="Pegelsprung!";
			_yeniSkorText.text="Neuer Highscore!";
			menuATus[0].GetComponent<Image>().sprite=menuGRETus[0];
            menuATus[1].GetComponent<Image>().sprite=menuGRETus[1];
            menuATus[2].GetComponent<Image>().sprite=menuGRETus[2];
            menuATus[3].GetComponent<Image>().sprite=menuGRETus[3];
            menuATus[4].GetComponent<Image>().sprite=menuGRETus[4];
			break;

			case 3:
			_2xText.text="2x Argent";
			_bulutText.text="Nuage";
			_buyText.text="Acheter";
			_mikText.text="Aimant";
			_sounText.text="Son:";
			_resetText.text="Reset Data";
			_secText.text="Select";
			_ySkor.text="Des Scores Elevés : "+ Mathf.FloorToInt(PlayerPrefs.GetFloat("Hight Score"));
			_yeniLevelText.text="Niveau saut!";
			_yeniSkorText.text="Nouveau record!";
			menuATus[0].GetComponent<Image>().sprite=menuFRTus[0];
            menuATus[1].GetComponent<Image>().sprite=menuFRTus[1];
            menuATus[2].GetComponent<Image>().sprite=menuFRTus[2];
            menuATus[3].GetComponent<Image>().sprite=menuFRTus[3];
            menuATus[4].GetComponent<Image>().sprite=menuFRTus[4];
			break;
		}
	}
	#endregion

	#region Sureçler
	IEnumerator Basla(){
		// This delay lets the Play sounds and animations run before the camera starts following
		// and the menu object is turned off.
		yield return new WaitForSeconds(1f);
		kamera.enabled = true;
		GameObject.FindWithTag("BasMenu").SetActive(false);

        // PlayerPrefs returns 0 when the key is absent, so the intro shows for as long as no other
        // value is stored.
        if (PlayerPrefs.GetInt("oyunBaslatma") == 0) // Oyunu bir kere baslatmak icin hazarlanan durum.
        {

            yield return new WaitForSeconds(1f);
            switch (PlayerPrefs.GetInt("dil"))
                {
                    case 0:
                        baslamaYazi[0].text = "Bir sabah uyandığımızda yapabileceğimiz tek şey kaçmak, koşmaktı...";
                        baslamaYazi[1].text = "Geçmek için ekrana dokun...";

                        break;

                    case 1:
                        baslamaYazi[0].text = "When we wake up one morning, the only thing we can do is run, run...";
                        baslamaYazi[1].text = "Tap to screen...";

                        break;

                    case 2:
                        baslamaYazi[0].text = "Das einzige, was wir tun können, wenn wir eines Morgens aufwachen zu entkommen war zu laufen...";
                        baslamaYazi[1].text = "Zum Anzeigen...";

                        break;

                    case 3:
                        baslamaYazi[0].text = "La seule chose que nous pouvons faire quand nous nous réveillons un matin pour échapper était de courir...";
                        baslamaYazi[1].text = "Appuyez sur l'écran...";

                        break;

                }
                // Time is frozen last; Update still runs at timeScale 0 and ends the wait once
                // kontrol is 1.
                baslamaSiyah.SetActive(true);
                kontrol = 1;
                Time.timeScale = 0;
               
               

             
        }
        else // Oyunu sonrasında bir daha tetiklenmeyen alanın sureci.
        {
            // Skips the intro and starts the launch sequence straight away.
            StartCoroutine("Basla2");
        }
       
		
		
	}
	/// <summary>
	/// Opens the market the same way as MenuTus case 3, but after a one-second delay.
	/// </summary>
	IEnumerator Markett(){
		yield return new WaitForSeconds(1f);
		market.GetComponent<Animator>().enabled = true;
			market.GetComponent<Animator>().SetBool("m2", true);
			market.GetComponent<Animator>().SetBool("m1",false);
	}

    /// <summary>
    /// Shows the rocket for three seconds, then hands over to gameplay. krk.oyun is set last, after
    /// the physics and camera changes.
    /// </summary>
    IEnumerator Basla2(){
		
        rocket.SetActive(true);
		
        rocket.GetComponent<Animator>().enabled = true;
		textler.SetActive(true);
		rocket.GetComponent<AudioSource>().enabled = true;
		

		yield return new WaitForSeconds(3f);
		baslaSesci.PlayOneShot(baslaSes[2],1);
		patla.SetActive(true);
		// With trigger mode and kinematic turned off, the character collides and is moved by
		// physics from here on.
		karakterin.GetComponent<BoxCollider2D>().isTrigger = false;
		karakterin.GetComponent<Rigidbody2D>().isKinematic=false;
		kovalayanlar.enabled = true;
		window.SetActive(false);
		// Points the following camera at the kam1 target held on KarakterHareket.
		karakterin.GetComponent<KarakterHareket>().kameraci.target = karakterin.GetComponent<KarakterHareket>().kam1;
		rocket.SetActive(false);

        krk.oyun=true;
	}
	
	/// <summary>
	/// Hides the confirmation text after one second of scaled time.
	/// </summary>
	IEnumerator YaziyiiKapat()
        {
            yield return new WaitForSeconds(1f);
            ayarlandiYazi.SetActive(false);
            

        }
	#endregion
}
