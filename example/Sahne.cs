using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scene as the designer would lay it out: every object the scripts find by tag or name, and
/// every field the inspector would fill. Values are plain numbers that let the runner play.
/// </summary>
public static class Sahne
{
    /// <summary>
    /// Reassigned on every Kur, so a reference kept from before a reload points to an object no
    /// longer in Engine.objects.
    /// </summary>
    public static GameObject kamera, oyuncu;
    /// <summary>
    /// Program's SesAyarci command sets this slider's value, which calls SesKontrol.SesAyarci
    /// through onValueChanged.
    /// </summary>
    public static Slider sesci;
    /// <summary>The objects the scene was built with; what place and spawns add is not among them.</summary>
    public static HashSet<GameObject> kurulan;

    /// <summary>
    /// With aktif false the object and, through activeInHierarchy, all its children are left out of
    /// Engine's Start, Update and LateUpdate calls and lose their coroutines.
    /// </summary>
    static GameObject Nesne(string ad, GameObject ust = null, string tag = "Untagged", bool aktif = true)
    {
        var nesne = new GameObject(ad) { tag = tag };
        nesne.SetActive(aktif);
        nesne.transform.parent = ust?.transform;
        return nesne;
    }

    /// <summary>
    /// A call whose third argument is a string, such as Nesne("Parca" + i, null, "Para"), binds to
    /// the tag overload above instead of this one.
    /// </summary>
    static GameObject Nesne(string ad, GameObject ust, float x, float y)
    {
        var nesne = Nesne(ad, ust);
        nesne.transform.position = new Vector3(x, y);
        return nesne;
    }

    /// <summary>An object drawn as a blank picture, so that the screen shows when it is visible.</summary>
    static GameObject Resim(string ad, GameObject ust = null, bool aktif = true)
    {
        var nesne = Nesne(ad, ust, aktif: aktif);
        nesne.AddComponent<Image>();
        return nesne;
    }

    static Text Yazi(string ad, GameObject ust, bool aktif = true) => Nesne(ad, ust, aktif: aktif).AddComponent<Text>();
    /// <summary>
    /// Each text is named after its parent's index: Yazilar("baslamaYazi", a, b, c) makes
    /// baslamaYazi[0] under a, baslamaYazi[1] under b and baslamaYazi[2] under c.
    /// </summary>
    static Text[] Yazilar(string ad, params GameObject[] ustler) => ustler.Select((ust, i) => Yazi(ad + "[" + i + "]", ust)).ToArray();
    static AudioClip Ses(string ad, float uzunluk = 1) => new AudioClip { name = ad, length = uzunluk };
    /// <summary>
    /// Sesler("muzik", 5, 30) gives clips muzik0 to muzik4, each 30 long.
    /// </summary>
    static AudioClip[] Sesler(string ad, int sayi, float uzunluk = 1) => Enumerable.Range(0, sayi).Select(i => Ses(ad + i, uzunluk)).ToArray();
    /// <summary>
    /// Always five sprites per language, named e.g. TR0 to TR4, one for each of the five menuATus
    /// pictures.
    /// </summary>
    static Sprite[] Resimler(string dil) => Enumerable.Range(0, 5).Select(i => new Sprite { name = dil + i }).ToArray();

    /// <summary>
    /// The collider is added before the behaviour; boyut is its full width and height, and the
    /// behaviour, not the collider, is returned.
    /// </summary>
    static T Ekle<T>(GameObject nesne, Vector2 boyut, bool tetik = false) where T : Component, new()
    {
        var kutu = nesne.AddComponent<BoxCollider2D>();
        kutu.size = boyut;
        kutu.isTrigger = tetik;
        return nesne.AddComponent<T>();
    }

    /// <summary>Builds the scene; Engine builds it again through this after a scene load.</summary>
    public static void Kur()
    {
        // Set before anything else, so a LoadScene during any later frame has a builder to call
        // after Engine clears the scene.
        Engine.buildScene = Kur;

        // The player comes first, so Karakter's Start writes the level's targets before Menu shows them.
        oyuncu = Nesne("Player", null, 0, 1);
        // Tagged separately because the positioned Nesne overload takes no tag.
        oyuncu.tag = "Player";
        var hareket = Ekle<KarakterHareket>(oyuncu, new Vector2(1, 2));
        oyuncu.AddComponent<Rigidbody2D>();
        oyuncu.AddComponent<AudioSource>();
        var karakter = oyuncu.AddComponent<Karakter>();
        oyuncu.AddComponent<KarakterSeviye>();
        var secim = oyuncu.AddComponent<KarakterSecim>();
        hareket.Speed = 5;
        hareket.jumpForce = 400;
        // normal repeats the 1×2 collider size given to Ekle above; egil halves its height.
        hareket.normal = new Vector2(1, 2);
        hareket.egil = new Vector2(1, 1);
        hareket.kam1 = Nesne("kam1", oyuncu, 4, 2).transform;
        hareket.kam2 = Nesne("kam2", oyuncu, 4, 4).transform;
        hareket.kam3 = Nesne("kam3", oyuncu, 4, 6).transform;
        hareket.cikisNoktasi = Nesne("cikisNoktasi", oyuncu, 20, 1);
        // Eleven chunks, Parca0 to Parca10, each tagged "Para".
        hareket.cikanObje = Enumerable.Range(0, 11).Select(i =>
        {
            // Chunks are held outside the scene until Cikar copies one in.
            var parca = Nesne("Parca" + i, null, "Para");
            Ekle<ParaMagnet>(parca, new Vector2(0.5f, 0.5f), true);
            // Left out of Engine.objects, the chunk's ParaMagnet never gets Start or Update from
            // Engine.Step.
            Engine.objects.Remove(parca);
            return parca;
        }).ToArray();
        hareket.karakSes = Sesler("karakSes", 6);
        hareket.beyazIsik = Resim("beyazIsik", aktif: false);
        hareket.bulutSimge = Resim("bulutSimge", aktif: false);
        // The three character objects are children of the player and start at its position.
        secim.karakterler = new[] { "Huso", "Pilot", "Nazo" }.Select(ad => Nesne(ad, oyuncu, 0, 1)).ToArray();
        foreach (var k in secim.karakterler) k.AddComponent<Animator>();
        secim.seci = Ses("seci");

        // Centre x 49950 and width 100000 make the ground run from x -50 to 99950; centre y -0.5
        // and height 1 put its top at y 0.
        var zemin = Nesne("Ground", null, 49950, -0.5f);
        zemin.tag = "Ground";
        zemin.AddComponent<BoxCollider2D>().size = new Vector2(100000, 1);

        // In-game HUD and overlays.
        var textler = Nesne("textler");
        karakter.scoreText = Yazi("scoreText", textler);
        karakter.paraText = Yazi("paraText", textler);
        karakter.meyveText = Yazi("meyveText", textler);
        karakter.levelText = Yazi("levelText", textler);
        hareket.baslamaSiyah = Resim("baslamaSiyah", aktif: false);
        hareket.baslamaOk1 = Resim("baslamaOk1", hareket.baslamaSiyah);
        hareket.baslamaOk2 = Resim("baslamaOk2", hareket.baslamaSiyah, false);
        hareket.baslamaYazi1 = Nesne("baslamaYazi1", hareket.baslamaSiyah);
        hareket.baslamaYazi2 = Nesne("baslamaYazi2", hareket.baslamaSiyah, aktif: false);
        // Three texts, one under each parent, so the hidden baslamaYazi2 keeps its text off the
        // screen until it is shown.
        hareket.baslamaYazi = Yazilar("baslamaYazi", hareket.baslamaYazi1, hareket.baslamaYazi2, hareket.baslamaSiyah);
        hareket.baslamaYazi3 = Nesne("baslamaYazi3", aktif: false);
        // Both texts sit under the same hidden baslamaYazi3.
        hareket.baslamaYaziText3 = Yazilar("baslamaYaziText3", hareket.baslamaYazi3, hareket.baslamaYazi3);
        // durdurmaMenu and ayarlandiYazi are single objects shared by Menu, Settings and
        // OyunIciTus.
        var durdurmaMenu = Resim("durdurmaMenu", aktif: false);
        var ayarlandiYazi = Nesne("ayarlandiYazi", aktif: false);
        var ayarlandiYaziText = Yazi("ayarlandiYaziText", ayarlandiYazi);

        kamera = Nesne("Main Camera", null, 0, 1);
        kamera.tag = "MainCamera";
        kamera.AddComponent<Camera>();
        kamera.AddComponent<AudioSource>();
        kamera.AddComponent<Camera2DFollow>();
        var menu = kamera.AddComponent<Menu>();
        var market = kamera.AddComponent<Market>();
        var settings = kamera.AddComponent<Settings>();
        var oyunIciTus = kamera.AddComponent<OyunIciTus>();
        kamera.AddComponent<Reklam>();

        // Main menu.
        var basMenu = Nesne("BasMenu", null, "BasMenu");
        menu._ySkor = Yazi("_ySkor", basMenu);
        menu._yPara = Yazi("_yPara", basMenu);
        menu._yLevel = Yazi("_yLevel", basMenu);
        menu._yMeyve = Yazi("_yMeyve", basMenu);
        menu.menuATus = Enumerable.Range(0, 5).Select(i => Resim("menuATus" + i, basMenu)).ToArray();
        menu.menuTRTus = Resimler("TR");
        menu.menuINGTus = Resimler("ING");
        menu.menuGRETus = Resimler("GRE");
        menu.menuFRTus = Resimler("FR");
        menu.baslaSes = Sesler("baslaSes", 3);
        // A second object named baslamaSiyah, distinct from the player's one above.
        menu.baslamaSiyah = Resim("baslamaSiyah", aktif: false);
        menu.baslamaYazi = Yazilar("baslamaYazi", menu.baslamaSiyah, menu.baslamaSiyah);
        // These objects are not stored anywhere; they are reached only by their tag or name.
        Nesne("bir", null, "bir").AddComponent<Animator>();
        Nesne("iki", null, "iki").AddComponent<Animator>();
        Nesne("Kovalayanlar").AddComponent<Animator>();
        var rocket = Resim("rocket");
        rocket.tag = "rocket";
        // The rocket's animator and sound start disabled.
        rocket.AddComponent<Animator>().enabled = false;
        rocket.AddComponent<AudioSource>().enabled = false;
        menu.patla = Resim("patla", aktif: false);
        menu.window = Resim("window");
        menu.karakterin = oyuncu;
        menu.textler = textler;
        menu.durdurmaMenu = durdurmaMenu;
        menu.ayarlandiYazi = ayarlandiYazi;
        menu.ayarlandiYaziText = ayarlandiYaziText;
        // Root objects that start hidden.
        menu._yeniSkorText = Yazi("_yeniSkorText", null, false);
        menu._yeniLevelText = Yazi("_yeniLevelText", null, false);

        // Settings panel with the volume slider.
        var settingsPanel = Nesne("Settings");
        settingsPanel.AddComponent<Animator>();
        menu._sounText = Yazi("_sounText", settingsPanel);
        menu._resetText = Yazi("_resetText", settingsPanel);
        settings.ayarlandiYazi = ayarlandiYazi;
        settings.ayarlandiYaziText = ayarlandiYaziText;
        settings.secim = Ses("secim");
        var sesKontrol = Nesne("SesKontrol");
        sesKontrol.AddComponent<AudioSource>();
        var muzik = sesKontrol.AddComponent<SesKontrol>();
        muzik.bacSes = Sesler("muzik", 5, 30);
        muzik.Sesci = Nesne("Sesci", settingsPanel);
        sesci = muzik.Sesci.AddComponent<Slider>();
        // The slider starts at 0 and its setter returns on an unchanged value, so "SesAyarci 0"
        // right after a build calls no listener.
        sesci.onValueChanged.AddListener(muzik.SesAyarci);

        // Market panel.
        menu.market = Nesne("market", null, "market");
        menu.market.AddComponent<Animator>();
        menu._mikText = Yazi("_mikText", menu.market);
        menu._2xText = Yazi("_2xText", menu.market);
        menu._bulutText = Yazi("_bulutText", menu.market);
        market.mikbar = Nesne("mikbar", menu.market);
        market.x2bar = Nesne("x2bar", menu.market);
        market.halibar = Nesne("halibar", menu.market);
        market.marketBilgi = Nesne("marketBilgi", menu.market);
        market.bilgiIsimText = Yazi("bilgiIsimText", market.marketBilgi);
        market.bilgiParaText = Yazi("bilgiParaText", market.marketBilgi);
        market.bilgiText = Yazi("bilgiText", market.marketBilgi);
        market.satinAltus = Nesne("satinAltus", market.marketBilgi);
        menu._buyText = Yazi("_buyText", market.satinAltus);
        market.fullarka = Nesne("fullarka", menu.market, aktif: false);
        market._fullText = Yazi("_fullText", market.fullarka);
        market.secim = Ses("secim");

        // Character panel.
        var karakterMenu = Nesne("KarakterMenu");
        karakterMenu.AddComponent<Animator>();
        // Three panel entries, matching the three karakterler.
        secim.karakterler2 = Enumerable.Range(0, 3).Select(i => Nesne("karakterler2[" + i + "]", karakterMenu)).ToArray();
        secim.bilgi = Nesne("bilgi", karakterMenu);
        secim.bilgiText = Yazi("bilgiText", secim.bilgi);
        secim.baslikText = Yazi("baslikText", secim.bilgi);
        secim.secTusu = Nesne("secTusu", secim.bilgi);
        menu._secText = Yazi("_secText", secim.secTusu);

        oyunIciTus.baslaSes = Ses("baslaSes");
        oyunIciTus.durdurmaMenu = durdurmaMenu;
        // Taken after every object is made, so anything added later by place or by spawning is not
        // in the set.
        kurulan = new HashSet<GameObject>(Engine.objects);
    }
}
