/*
 * Drives the runner's per-frame movement, jump and duck input, pickups, deaths and the paused
 * tutorial and story screens. Start caches sibling components, picks the Animator of the model
 * saved by KarakterSecim and puts the body into trigger/kinematic mode. Update reads keys, moves
 * the body forward while karakter.oyun is set, and advances the screen state held in kontrol.
 * Collision and trigger callbacks feed OyunBitti, the pickup handling in Karakter, and the story
 * screens, which pause play through Time.timeScale. Jumping and ducking run as coroutines that
 * later restore the ziplaIzin and egilIzin flags, and KameraYerici retargets the camera after each
 * height change.
 */
using UnityEngine;
using System.Collections;
using GooglePlayGames;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;

public class KarakterHareket : MonoBehaviour
{

    public float Speed;
    public float jumpForce;
    /// <summary>
    /// Collider size restored by Kalk; egil below is the smaller size Egilme applies while ducking.
    /// </summary>
    public Vector2 normal;
    public Vector2 egil;
    /// <summary>
    /// Cleared when a jump starts and set again by Zipla 0.5 s later, so a new jump can't begin
    /// mid-air even if isground is still true.
    /// </summary>
    public bool ziplaIzin;
    /// <summary>
    /// False while ducking; Ziplama also requires it, so the player can't jump while ducked.
    /// </summary>
    public bool egilIzin;
    public GameObject cikisNoktasi;
    public GameObject[] cikanObje;
    /// <summary>
    /// Set only while a non-trigger collision with a "Ground" object persists and cleared on exit;
    /// it stays false while the collider is a trigger.
    /// </summary>
    public bool isground = false;
    public Animator anim;
    public GameObject beyazIsik;
    public int Karakter = 0;
    public GameObject bulutSimge;
    public Camera2DFollow kameraci;
    /// <summary>
    /// kam1, kam2 and kam3 are the camera targets for the low, middle and high height bands chosen
    /// by KameraYerici.
    /// </summary>
    [SerializeField] public Transform kam1;
    [SerializeField] public Transform kam2;
    [SerializeField] public Transform kam3;
    private Transform cachedTransform;
    private Karakter karakter;
    private KarakterSeviye kseviye;
    private float x, y;
    public AudioClip[] karakSes;
    public AudioSource karakSesci;

    public GameObject baslamaSiyah;
    public GameObject baslamaOk1;
    public GameObject baslamaOk2;
    public GameObject baslamaYazi1;
    public GameObject baslamaYazi2;
    public GameObject baslamaYazi3;
    public Text[] baslamaYazi;
    public Text[] baslamaYaziText3;
    /// <summary>
    /// Screen state: 1 is the first tutorial page, 2 the second page, 3 normal play after a screen
    /// closes, and 4 a story screen awaiting a tap.
    /// </summary>
    private int kontrol = 0;
    private KarakterSecim karakSecim;
    private int ziplama;
    private int gziplama;
    /// <summary>
    /// Held true while ducked under an "Engel" trigger; it stops Kalk from standing the character
    /// up and stops Egilme from starting the timed stand-up.
    /// </summary>
    public bool engEgilme=false;

    void Start()
    {

        karakter = gameObject.GetComponent<Karakter>();
        kseviye = gameObject.GetComponent<KarakterSeviye>();
        karakSecim = gameObject.GetComponent<KarakterSecim>();
        cachedTransform = gameObject.transform;

        ziplaIzin = true;
        egilIzin = true;
        engEgilme = false;
        // Requires an object tagged MainCamera that carries Camera2DFollow; KameraYerici then
        // needs cachedTransform, which is set above.
        kameraci = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera2DFollow>();
        KameraYerici();

        karakSesci = GetComponent<AudioSource>();
        // The saved "karakterler" index must be valid for KarakterSecim.karakterler, whose chosen
        // model supplies the Animator; KarakterSecim.Sec replaces it later.
        anim = karakSecim.karakterler[PlayerPrefs.GetInt("karakterler")].GetComponent<Animator>();
        anim.SetBool("walk", true);
        anim.SetBool("egil", false);
        anim.SetBool("jump", false);
        anim.SetBool("death", false);
        anim.SetBool("ucma", false);
        // With a trigger collider and a kinematic body, gravity, AddForce and the OnCollision
        // callbacks have no effect until Ucma's non-flying branch switches both back.
        GetComponent<BoxCollider2D>().isTrigger = true;
        GetComponent<Rigidbody2D>().isKinematic = true;



    }

    void Update()
    {
        if (Input.GetKey(KeyCode.S))
        {
            Egilme();
        }
        if (Input.GetKey(KeyCode.W))
        {
            Ziplama();
        }
        // Time.deltaTime is 0 while timeScale is 0, so this adds no movement during a paused
        // screen even if oyun were set.
        if (karakter.oyun)
        {
            cachedTransform.Translate(Speed * Time.deltaTime, 0f, 0f);
        }
        

        // Update still runs while timeScale is 0, so these screen states keep polling input during
        // the pause.
        if (kontrol == 1)
        {
            // Page one advances on release and page two on press, so a single key press can't pass
            // both pages in one frame, because the state 2 check below runs in the same Update.
            if (Input.GetKeyUp(KeyCode.A))
            {
                baslamaOk1.SetActive(false);
                baslamaOk2.SetActive(true);
                baslamaYazi1.SetActive(false);
                baslamaYazi2.SetActive(true);
                kontrol = 2;
            }
            foreach (Touch dokun in Input.touches)
            {
                if (dokun.phase == TouchPhase.Ended)
                {
                    baslamaOk1.SetActive(false);
                    baslamaOk2.SetActive(true);
                    baslamaYazi1.SetActive(false);
                    baslamaYazi2.SetActive(true);
                    kontrol = 2;
                }
            }
        }
        if (kontrol == 2)
        {
            // Closing page two records the tutorial as done, so the "bilgici" trigger won't open
            // it again, and it resumes time.
            if (Input.GetKeyDown(KeyCode.A))
            {
                baslamaSiyah.SetActive(false);
                PlayerPrefs.SetInt("oyunBaslatma", 1);
                karakter.oyun = true;
                Time.timeScale = 1;
                kontrol = 3;
            }
            foreach (Touch dokun in Input.touches)
            {
                if (dokun.phase == TouchPhase.Began)
                {
                    baslamaSiyah.SetActive(false);
                    PlayerPrefs.SetInt("oyunBaslatma", 1);
                    karakter.oyun = true;
                    Time.timeScale = 1;
                    kontrol = 3;
                }
            }
        }
        // Story screen opened by the "bilgici" trigger; any key A press or new touch closes it and
        // resumes play.
        if (kontrol == 4)
        {
            if (Input.GetKeyDown(KeyCode.A))
            {
                baslamaYazi3.SetActive(false);
                karakter.oyun = true;
                Time.timeScale = 1;
                // The milestone was stored when the screen opened, so closing it only ends the
                // story state.
                kontrol = 3;
            }
            foreach (Touch dokun in Input.touches)
            {
                if (dokun.phase == TouchPhase.Began)
                {
                    baslamaYazi3.SetActive(false);
                    karakter.oyun = true;
                    Time.timeScale = 1;
                    kontrol = 3;
                }
            }
        }

    }

    /// <summary>
    /// Fills the two story text lines for stage hik (0 to 3) in the language saved under "dil" (0
    /// to 3). Any other stage or language leaves the texts unchanged, and baslamaYaziText3 needs at
    /// least two entries.
    /// </summary>
    private void Hikaye(int hik)
    {
       
        switch (hik)
        {
            case 0:
                switch (PlayerPrefs.GetInt("dil"))
                {
                    case 0:
                        baslamaYaziText3[0].text = "Yıllar önce, atalarımız bizden başkaları olacağını düşünmüşlerdi. İletişime geçmek istediler...";
                        baslamaYaziText3[1].text = "Geçmek için ekrana dokun...";
                        break;
                    case 1:
                        baslamaYaziText3[0].text = "Years ago, our predecessors thought that we would be others. They wanted to communicate...";
                        baslamaYaziText3[1].text = "Tap to screen...";
                        break;
                    case 2:
                        baslamaYaziText3[0].text = "Vor Jahren hatten unsere Vorfahren dachten, es andere von uns sein würde. Sie wollen zu kontaktieren...";
                        baslamaYaziText3[1].text = "Zum Anzeigen...";
                        break;
                    case 3:
                        baslamaYaziText3[0].text = "Il y a des années, nos ancêtres avaient pensé que ce serait d'autres de nous. Ils veulent contacter...";
                        baslamaYaziText3[1].text = "Appuyez sur l'écran...";
                        break;
                    default:
                        break;
                }
                break;
            case 1:
                switch (PlayerPrefs.GetInt("dil"))
                {
                    case 0:
                        baslamaYaziText3[0].text = "Bizi kullanmak isteyeceklerini hiç düşünmüşler miydi? Kimse bilemezdi bize saldıracaklarını...";
                        baslamaYaziText3[1].text = "Geçmek için ekrana dokun...";
                        break;
                    case 1:
                        baslamaYaziText3[0].text = "Did they ever think they'd want to use us? Nobody knew they would attack us...";
                        baslamaYaziText3[1].text = "Tap to screen...";
                        break;
                    case 2:
                        baslamaYaziText3[0].text = "Haben sie jemals daran gedacht, sie würden uns nutzen? Niemand konnte er uns angreifen...";
                        baslamaYaziText3[1].text = "Zum Anzeigen...";
                        break;
                    case 3:
                        baslamaYaziText3[0].text = "Ont-ils jamais pensent qu'ils voudraient nous utiliser? Personne ne pourrait-il nous attaquer...";
                        baslamaYaziText3[1].text = "Appuyez sur l'écran...";
                        break;
                    default:
                        break;
                }
                break;
            case 2:
                switch (PlayerPrefs.GetInt("dil"))
                {
                    case 0:
                        baslamaYaziText3[0].text = "Yaşamak için koşmaya başladık. Nereye, ne olursa olsunhiç bilmeden. Geri döneceğiz...";
                        baslamaYaziText3[1].text = "Geçmek için ekrana dokun...";
                        break;
                    case 1:
                        baslamaYaziText3[0].text = "We started running to live. No matter where, no matter what. We will be back...";
                        baslamaYaziText3[1].text = "Tap to screen...";
                        break;
                    case 2:
                        baslamaYaziText3[0].text = "Wir begannen zu überleben zu laufen. Wo, ohne zu wissen, was auch immer. Wir kommen wieder...";
                        baslamaYaziText3[1].text = "Zum Anzeigen...";
                        break;
                    case 3:
                        baslamaYaziText3[0].text = "Nous avons commencé à courir pour survivre. Où, sans savoir que ce soit. Nous reviendrons...";
                        baslamaYaziText3[1].text = "Appuyez sur l'écran...";
                        break;
                    default:
                        break;
                }
                break;
            case 3:
                switch (PlayerPrefs.GetInt("dil"))
                {
                    case 0:
                        baslamaYaziText3[0].text = "Şimdi, yapmamız gereken hayatta kalanlarla hayatta kalmak!";
                        baslamaYaziText3[1].text = "Geçmek için ekrana dokun...";
                        break;
                    case 1:
                        baslamaYaziText3[0].text = "Now, survive with the survivors we have to do!";
                        baslamaYaziText3[1].text = "Tap to screen...";
                        break;
                    case 2:
                        baslamaYaziText3[0].text = "Nun müssen die Überlebenden, um zu überleben tun!";
                        baslamaYaziText3[1].text = "Zum Anzeigen...";
                        break;
                    case 3:
                        baslamaYaziText3[0].text = "Maintenant, les survivants doivent faire pour survivre!";
                        baslamaYaziText3[1].text = "Appuyez sur l'écran...";
                        break;
                    default:
                        break;
                }
                break;
            default:
                break;
        }
        

    }

    /// <summary>
    /// Chooses the camera target by height band: between -2 and 2 gives kam1, between 2 and 13
    /// gives kam2, above 13 gives kam3. For example, y = 5 selects kam2. Heights of exactly 2 or
    /// 13, or at or below -2, match no band and leave the current target unchanged.
    /// </summary>
    public void KameraYerici()
    {
        if (cachedTransform.position.y < 2f)
        {
            if (cachedTransform.position.y > -2f)
            {
                kameraci.target = kam1;
            }
        }
        if (cachedTransform.position.y < 13f)
        {
            if (cachedTransform.position.y > 2f)
            {
                kameraci.target = kam2;
            }
        }
        if (cachedTransform.position.y > 13f)
        {
            kameraci.target = kam3;
        }
    }

    void OnCollisionStay2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "Ground")
            isground = true;
    }
    /// <summary>
    /// "engel1", "Su" and "lav" objects end the run on contact. For "engel1" the obstacle's
    /// BoxCollider2D is also removed, so it can't trigger further contacts.
    /// </summary>
    void OnCollisionEnter2D(Collision2D dey)
    {
        if (dey.gameObject.tag == "engel1")
        {
            OyunBitti();
            Destroy(dey.gameObject.GetComponent<BoxCollider2D>());
        }
        if (dey.gameObject.tag == "Su")
        {
            OyunBitti();
        }
        if (dey.gameObject.tag == "lav")
        {
            OyunBitti();
        }
    }
    void OnCollisionExit2D(Collision2D coll)
    {
        // Leaving the ground can change height bands, so the camera target is re-evaluated here.
        if (coll.gameObject.tag == "Ground")
        {
            isground = false;
            KameraYerici();
        }
    }

    /// <summary>
    /// While ducked (egilIzin false), an "Engel" overlap sets engEgilme, which blocks Kalk until
    /// OnTriggerExit2D clears it. If the character isn't ducked, the overlap ends the run and
    /// removes the obstacle.
    /// </summary>
    void OnTriggerStay2D(Collider2D dey)
    {
        if (dey.gameObject.tag == ("Engel"))
        {
            if (!egilIzin)
            {
                engEgilme = true;
                if (engEgilme)
                {
                    Egilme();
                }
            }
            else
            {
                OyunBitti();
                Destroy(dey.gameObject);
            }
                
            
        }
            

    }
    /// <summary>
    /// Ends the run: shows the white flash, stops the audio on the object named "SesKontrol" and
    /// the character's own sounds, plays karakSes[3], freezes the camera follow and switches to the
    /// death animation. beyazzIsik then hides the flash 0.1 s later.
    /// </summary>
    private void OyunBitti()
    {
        beyazIsik.SetActive(true);
        GameObject.Find("SesKontrol").GetComponent<AudioSource>().Stop();
        karakSesci.Stop();
        karakSesci.PlayOneShot(karakSes[3], 1);
        kameraci.enabled = false;
        anim.SetBool("walk", false);
        anim.SetBool("egil", false);
        anim.SetBool("jump", false);
        anim.SetBool("death", true);
        karakter.oyun = false;
        // karakter.oyun is cleared first, so Update stops moving the character and Ziplama and
        // Egilme ignore input.
        karakter.OyunBitti();
        StartCoroutine("beyazzIsik");

    }

    void OnTriggerExit2D(Collider2D dey)
    {
        if (dey.gameObject.tag == ("Engel"))
        {

            // Clearing engEgilme before Kalk lets the collider and animation return to standing
            // once the obstacle is passed.
            engEgilme = false;
            Kalk();
        }
    }


    void OnTriggerEnter2D(Collider2D dey)
    {
        if (dey.gameObject.tag == ("Para"))
        {
            karakSesci.PlayOneShot(karakSes[1], 1);
            // The coin value doubles only while the flag is set and time remains; for example,
            // paraGelisi 5 adds 10 instead of 5.
            if (karakter.x2Para && karakter.x2ParaSure > 0)
            {
                karakter.para = karakter.para + karakter.paraGelisi * 2;
            }
            else
            {
                karakter.para = karakter.para + karakter.paraGelisi;
            }
            // The coin is destroyed before saving and refreshing, so the same coin can't be
            // counted again.
            Destroy(dey.gameObject);
            karakter.ParaKayit();
            karakter.YaziYenile();
        }
        if (dey.gameObject.tag == ("Miknatis"))
        {
            karakSesci.PlayOneShot(karakSes[0], 1);
            karakter.miknatis = true;
            karakter.Magnet();
            Destroy(dey.gameObject);
        }
        if (dey.gameObject.tag == ("X2"))
        {
            karakSesci.PlayOneShot(karakSes[0], 1);
            karakter.x2Para = true;
            karakter.X2();
            Destroy(dey.gameObject);
        }
        // After the Karakter flag and its handler are set, Ucma lifts the character and switches
        // on flying mode right away.
        if (dey.gameObject.tag == ("UcanHali"))
        {
            karakSesci.PlayOneShot(karakSes[0], 1);
            karakter.ucanHali = true;
            karakter.UcanHalici();
            Ucma();
            Destroy(dey.gameObject);
        }
        if (dey.gameObject.tag == ("Cikar"))
        {
            Cikar();
            Destroy(dey.gameObject);
        }
        if (dey.gameObject.tag == ("bilgici"))
        {
            //Oyun baslatma
            if (PlayerPrefs.GetInt("oyunBaslatma") == 0)
            {
                switch (PlayerPrefs.GetInt("dil"))
                {
                    case 0:
                        baslamaYazi[0].text = "Engellerin üstünden atlamak için parmağını yukarı kaydır.";
                        baslamaYazi[1].text = "Eğilmek için parmağını aşağı kaydır.";
                        baslamaYazi[2].text = "Geçmek için ekrana dokun...";
                        break;
                    case 1:
                        baslamaYazi[0].text = "Slide your finger up to jump over the obstacles.";
                        baslamaYazi[1].text = "Slide your finger down to bend.";
                        baslamaYazi[2].text = "Tap to screen...";
                        break;
                    case 2:
                        baslamaYazi[0].text = "Schieben Sie Ihren Finger nach oben zu springen über Hindernisse.";
                        baslamaYazi[1].text = "Blättern Sie die Finger nach unten zu bücken.";
                        baslamaYazi[2].text = "Zum Anzeigen...";
                        break;
                    case 3:
                        baslamaYazi[0].text = "Faites glisser votre doigt vers le haut pour sauter par-dessus des obstacles.";
                        baslamaYazi[1].text = "Faites défiler les doigts de se pencher.";
                        baslamaYazi[2].text = "Appuyez sur l'écran...";
                        break;
                    default:
                        break;
                }
                
                baslamaSiyah.SetActive(true);
                karakter.oyun = false;
                kontrol = 1;
                // timeScale 0 pauses the game and the timed coroutines while Update keeps handling
                // the screen input.
                Time.timeScale = 0;
            }

            //Hikaye
            if (karakter.score > 15000 && PlayerPrefs.GetInt("hikaye") == 0)
            {
                karakter.oyun = false;
                Time.timeScale = 0;
                baslamaYazi3.SetActive(true);
                Hikaye(0);
                PlayerPrefs.SetInt("hikaye", 1);
                // kontrol 4 overrides the 1 set by the tutorial block if both apply on the same
                // trigger.
                kontrol = 4;
            }
            if (karakter.score > 50000 && PlayerPrefs.GetInt("hikaye") == 1)
            {
                karakter.oyun = false;
                Time.timeScale = 0;
                baslamaYazi3.SetActive(true);
                Hikaye(1);
                PlayerPrefs.SetInt("hikaye", 2);
                kontrol = 4;
            }
            if (karakter.score > 100000 && PlayerPrefs.GetInt("hikaye") == 2)
            {
                karakter.oyun = false;
                Time.timeScale = 0;
                baslamaYazi3.SetActive(true);
                Hikaye(2);
                PlayerPrefs.SetInt("hikaye", 3);
                kontrol = 4;
            }
            if (karakter.score > 150000 && PlayerPrefs.GetInt("hikaye") == 3)
            {
                PlayerPrefs.SetInt("hikaye", 4);
                karakter.oyun = false;
                Time.timeScale = 0;
                baslamaYazi3.SetActive(true);
                Hikaye(3);
                kontrol = 4;
            }

            Destroy(dey.gameObject);
        }

        if (dey.gameObject.tag == ("Meyveci"))
        {
            karakSesci.PlayOneShot(karakSes[2], 1);
            karakter.meyve++;
            PlayerPrefs.SetInt("Meyve", karakter.meyve);
            karakter.YaziYenile();
            // The fruit count is saved before SeviyeAtlama is called.
            kseviye.SeviyeAtlama();
            Destroy(dey.gameObject);
        }
    }



    /// <summary>
    /// With ucanHali set, each call lifts the character 0.15 units while it is at or below y 14.5
    /// and keeps the body trigger/kinematic, so gravity doesn't pull it down. Without it, the call
    /// restores normal physics and the walking animation.
    /// </summary>
    public void Ucma()
    {
        if (karakter.ucanHali)
        {
            if (cachedTransform.position.y <= 14.5f)
            {
                cachedTransform.Translate(0f, 0.15f, 0f);
                KameraYerici();
            }

            bulutSimge.SetActive(true);
            anim.SetBool("ucma", true);
            anim.SetBool("walk", false);
            anim.SetBool("egil", false);
            anim.SetBool("jump", false);
            GetComponent<BoxCollider2D>().isTrigger = true;
            GetComponent<Rigidbody2D>().isKinematic = true;
        }
        else
        {
            GetComponent<BoxCollider2D>().isTrigger = false;
            // Turning the body non-kinematic and the collider solid is what lets gravity, jump
            // forces and ground collisions act again.
            GetComponent<Rigidbody2D>().isKinematic = false;
            bulutSimge.SetActive(false);
            anim.SetBool("walk", true);
            anim.SetBool("ucma", false);
            KameraYerici();
        }
    }

    void Cikar()
    {
        // The integer Random.Range excludes its upper bound, so the index is 0 to 10 and cikanObje
        // needs at least 11 entries.
        int x = Random.Range(0, 11);
        Instantiate(cikanObje[x], cikisNoktasi.transform.position, cikisNoktasi.transform.rotation);
    }

    /// <summary>
    /// A jump needs the previous jump's cooldown finished, the character not ducked, ground contact
    /// and an active run. It also updates the lifetime jump count "ziplama" and the rolling count
    /// "gziplama" in PlayerPrefs.
    /// </summary>
    public void Ziplama()
    {
        if (ziplaIzin && egilIzin && isground && karakter.oyun == true)
        {
            StartCoroutine("Zipla");
            ziplama = PlayerPrefs.GetInt("ziplama");
            gziplama = PlayerPrefs.GetInt("gziplama");
            ziplama = ziplama + 1;
            gziplama = gziplama + 1;
            PlayerPrefs.SetInt("ziplama", ziplama);
            PlayerPrefs.SetInt("gziplama", gziplama);
            karakSesci.PlayOneShot(karakSes[4], 1);
            // Both achievements are reported at 100% on every jump once the count passes its
            // threshold, not just the first time.
            if (ziplama > 49)
            {
                Social.ReportProgress("ACHIEVEMENT_JUMPFOREVER_ID", 100.0f, (bool success) => { });
            }
            if (ziplama > 500)
            {
                Social.ReportProgress("ACHIEVEMENT_BADASSJUMPER_ID", 100.0f, (bool success) => { });
            }
            // The rolling counter resets after each event increment; for example, a stored 999
            // becomes 1000, adds one to the event and is saved back as 0, so there is one
            // increment per 1000 jumps.
            if (gziplama > 999)
            {
                PlayGamesPlatform.Instance.Events.IncrementEvent(
                    GPGSIds.event_jump_1000_times,
                    1
                );
                gziplama = 0;
                PlayerPrefs.SetInt("gziplama", gziplama);

            }
            KameraYerici();

            anim.SetBool("walk", false);
            anim.SetBool("jump", true);

            ziplaIzin = false;
        }
    }

    /// <summary>
    /// Shrinks the collider to egil and blocks further ducking and jumping until Kalk runs, which
    /// happens 1 s later via Egil, or on leaving an "Engel" if one is overhead.
    /// </summary>
    public void Egilme()
    {
        if (egilIzin && karakter.oyun == true)
        {
            GetComponent<BoxCollider2D>().size = egil;
            if (!engEgilme)
            {
                StartCoroutine("Egil");
            }

            egilIzin = false;
            anim.SetBool("walk", false);
            anim.SetBool("egil", true);
            KameraYerici();
        }
    }

    /// <summary>
    /// The upward force acts only on a non-kinematic body. After 0.5 s of scaled time the jump
    /// permission and walking animation return.
    /// </summary>
    IEnumerator Zipla()
    {

        GetComponent<Rigidbody2D>().AddForce(new Vector2(0, jumpForce));

        yield return new WaitForSeconds(0.5f);

        ziplaIzin = true;
        anim.SetBool("jump", false);
        anim.SetBool("walk", true);
        KameraYerici();

    }

    IEnumerator Egil()
    {
        yield return new WaitForSeconds(1.0f);
        Kalk();
    }
    /// <summary>
    /// Does nothing while engEgilme is set, so both the Egil timer and OnTriggerExit2D must allow
    /// it before the character stands.
    /// </summary>
    void Kalk()
    {
        if (!engEgilme)
        {
            GetComponent<BoxCollider2D>().size = normal;
            egilIzin = true;
            anim.SetBool("egil", false);
            anim.SetBool("walk", true);
        }
    }

    /// <summary>
    /// karakSes needs at least six clips, since indices 0 to 5 are played across this class.
    /// </summary>
    IEnumerator beyazzIsik()
    {
        yield return new WaitForSeconds(0.1f);
        beyazIsik.SetActive(false);
        karakSesci.PlayOneShot(karakSes[5], 1);
    }
}
