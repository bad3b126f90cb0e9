/*
 * Works the menus through the same OyunTesti helpers. Baslat opens the main menu with PlayerPrefs
 * pairs, Komut sends button lines such as MenuTus, Settingsci, Marketci, KarakterSec and Tus with
 * an index, and the assertions read labels, animator flags, PlayerPrefs and the captured output.
 * The tests cover first-launch defaults, the intro and rocket start, the panels, Play Games
 * reporting, language and reset, volume, music rotation, market buys, character choice, the pause
 * buttons and interstitial ads.
 */
using System;
using System.IO;
using System.Linq;
using GoogleMobileAds.Api;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The menu, settings, market and character jobs, and the in-game buttons and ads.</summary>
public class MenuTests : OyunTesti
{
    [Fact]
    public void AnaMenu_IlkAcilistaVarsayilanlariYazarVeKayitliDildeGosterir()
    {
        Baslat();
        Assert.Equal("Yüksek Skor : 0", Menu._ySkor.text);
        Assert.Equal("x1", Menu._yLevel.text);
        Assert.Equal("0/10", Menu._yMeyve.text);
        Assert.Equal("0", Menu._yPara.text);
        // The first launch writes level 1 for the player and for the three power-ups, plus a fruit
        // target of 10.
        foreach (var anahtar in new[] { "seviye", "magnetSeviye", "x2ParaSeviye", "ucanHaliSeviye" })
            Assert.Equal(1, PlayerPrefs.GetInt(anahtar));
        Assert.Equal(10, PlayerPrefs.GetInt("GerekliMeyve"));
        // The Play Games platform must be activated and signed in at startup.
        Assert.Same(PlayGamesPlatform.Instance, Social.Active);
        Assert.Contains("signed in", cikti.ToString());

        PlayerPrefs.SetFloat("Hight Score", 1234.9f);
        Baslat(("dil", 1), ("seviye", 3), ("Meyve", 7), ("Para", 40));
        // 1234.9 is shown as 1234, so the label drops the fraction. Level 3 shows x3 and a fruit
        // target of 30, ten per level.
        Assert.Equal("High Score : 1234", Menu._ySkor.text);
        Assert.Equal("x3", Menu._yLevel.text);
        Assert.Equal("7/30", Menu._yMeyve.text);
        Assert.Equal("40", Menu._yPara.text);
        // dil 1 switches the labels to English and the first button to the ING sprite.
        Assert.Equal("ING0", Menu.menuATus[0].GetComponent<Image>().sprite.name);
    }

    [Fact]
    public void Oyna_IlkKostaGirisYazisiSonraRoketVeKosu()
    {
        Baslat(("dil", 1));
        Komut("MenuTus 0");
        // The start achievement is reported as soon as Play is pressed.
        Assert.Contains(GPGSIds.achievement_start_the_game, cikti.ToString());
        Komut("wait 1.1");
        Assert.False(Bul("BasMenu").activeSelf);
        Komut("wait 1");
        Assert.Equal("When we wake up one morning, the only thing we can do is run, run...", Menu.baslamaYazi[0].text);
        Assert.Equal(0, Time.timeScale);
        // Time is frozen by the intro text, so even after 10 more seconds the black screen remains
        // and the run has not begun.
        Komut("wait 10");
        Assert.True(Menu.baslamaSiyah.activeSelf);
        Assert.False(Karakter.oyun);

        // After the tap the rocket is still up at 2.9 s and gone by 3.1 s. Only then does the run
        // start, with a falling body and the camera following.
        Komut("tap", "wait 2.9");
        Assert.True(Bul("rocket").activeSelf);
        Assert.False(Karakter.oyun);
        Komut("wait 0.2");
        Assert.False(Bul("rocket").activeSelf);
        Assert.True(Karakter.oyun);
        Assert.True(Menu.textler.activeSelf);
        Assert.False(Sahne.oyuncu.GetComponent<Rigidbody2D>().isKinematic);
        Assert.True(Sahne.kamera.GetComponent<Camera2DFollow>().enabled);

        // Once the tutorial is done, a later run skips the intro.
        Komut("place bilgici 1", "wait 0.5", "tap", "tap");
        Komut("Tus 3", "wait 0.1", "MenuTus 0", "wait 1.1");
        // On the next run no intro freezes time, so tap and A change nothing. The run begins about
        // 4 s after Play.
        Komut("tap", "key A");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Karakter.oyun);
        Komut("wait 3");
        Assert.True(Karakter.oyun);
        Assert.False(Menu.baslamaSiyah.activeSelf);
    }

    [Fact]
    public void Paneller_AnimatorBayraklariyleAcilipKapanir()
    {
        Baslat();
        var bir = Bul("bir").GetComponent<Animator>();
        Komut("MenuTus 2");
        Assert.True(Bul("Settings").GetComponent<Animator>().GetBool("settingacma"));
        // The animator on bir switches between its "1" and "1-2" flags whenever a panel opens or
        // closes.
        Assert.True(bir.GetBool("1") && !bir.GetBool("1-2"));
        Komut("MenuTus 4");
        Assert.False(Bul("Settings").GetComponent<Animator>().GetBool("settingacma"));
        Assert.True(!bir.GetBool("1") && bir.GetBool("1-2"));
        var market = Bul("market").GetComponent<Animator>();
        Komut("MenuTus 3");
        // MenuTus 3 opens the market and Marketci 3 closes it. MenuTus 7 and 8 do the same for the
        // character menu.
        Assert.True(market.GetBool("m2") && !market.GetBool("m1") && bir.GetBool("1"));
        Komut("Marketci 3");
        Assert.True(!market.GetBool("m2") && market.GetBool("m1") && bir.GetBool("1-2"));
        Komut("MenuTus 7");
        Assert.True(Bul("KarakterMenu").GetComponent<Animator>().GetBool("karakterac"));
        Komut("MenuTus 8");
        Assert.False(Bul("KarakterMenu").GetComponent<Animator>().GetBool("karakterac"));
    }

    [Fact]
    public void BasarimVeSkorTablosu_BildirilenleriListeler()
    {
        Kos();
        // After a death in lava, MenuTus 5 and 6 print the achievement and leaderboard listings.
        Komut("place lav 2", "wait 1", "MenuTus 5", "MenuTus 6");
        var yazi = cikti.ToString();
        Assert.Contains("achievements", yazi);
        Assert.Contains("  " + GPGSIds.achievement_start_the_game + " 100%", yazi);
        Assert.Contains("score " + (long)Karakter.score + " to ", yazi);
        // The leaderboard listing must name exactly one board, the one the score was sent to.
        Assert.Contains("leaderboards (1)\n  " + GPGSIds.leaderboard_pixel_world_the_escape + " ", yazi);
    }

    [Fact]
    public void Cikis_ProgramiBitirir()
    {
        // The input holds MenuTus 1 and then MenuTus 5. Main must stop after the quit, so the
        // achievements listing from MenuTus 5 never prints.
        Console.SetIn(new StringReader("MenuTus 1\nMenuTus 5\n"));
        Program.Main();
        Assert.True(Application.quitting);
        Assert.DoesNotContain("achievements", cikti.ToString());
    }

    [Fact]
    public void Dil_TusSirasiKayitliDileUyarVeOnay1SnGorunur()
    {
        Baslat();
        // Each tuple holds the command, the stored dil, the magnet label and the sprite name on
        // button 4. Settingsci 1, 3, 4 and 0 map to dil 1, 2, 3 and 0.
        var yazilar = new[] { ("Settingsci 1", 1, "Magnet", "ING4"), ("Settingsci 3", 2, "Magnet", "GRE4"), ("Settingsci 4", 3, "Aimant", "FR4"), ("Settingsci 0", 0, "Mıknatıs", "TR4") };
        foreach (var (komut, dil, mik, resim) in yazilar)
        {
            Komut(komut);
            Assert.Equal(dil, PlayerPrefs.GetInt("dil"));
            Assert.Equal(mik, Menu._mikText.text);
            Assert.Equal(resim, Menu.menuATus[4].GetComponent<Image>().sprite.name);
        }
        // The confirmation uses the language just chosen. It is still visible at 0.9 s and hidden
        // by 1.1 s.
        Assert.Equal("Dil Türkçe olarak ayarlandı.", Menu.ayarlandiYaziText.text);
        Komut("wait 0.9");
        Assert.True(Menu.ayarlandiYazi.activeSelf);
        Komut("wait 0.2");
        Assert.False(Menu.ayarlandiYazi.activeSelf);
    }

    [Fact]
    public void Sifirla_VarsayilanlariYazarMenuyuYenilerOncekiDildeOnaylar()
    {
        PlayerPrefs.SetFloat("Hight Score", 900);
        Baslat(("dil", 1), ("Para", 700), ("seviye", 4), ("magnetSeviye", 3), ("Meyve", 5), ("oyunBaslatma", 1));
        Komut("Settingsci 2");
        // The confirmation keeps the language that was active before the reset, which here is
        // English.
        Assert.Equal("The settings are reset!", Menu.ayarlandiYaziText.text);
        Assert.Equal(0, PlayerPrefs.GetInt("Para"));
        Assert.Equal(0, PlayerPrefs.GetInt("oyunBaslatma"));
        Assert.Equal(1, PlayerPrefs.GetInt("seviye"));
        Assert.Equal(1, PlayerPrefs.GetInt("magnetSeviye"));
        Assert.Equal(10, PlayerPrefs.GetInt("GerekliMeyve"));
        // A reset stores a volume of 1, unlike the 0.5 written on first launch.
        Assert.Equal(1f, PlayerPrefs.GetFloat("ses"));
        // The labels return to the Turkish defaults, so the reset also clears the language.
        Assert.Equal("Yüksek Skor : 0", Menu._ySkor.text);
        Assert.Equal("x1", Menu._yLevel.text);
        Assert.Equal("0/10", Menu._yMeyve.text);
        Assert.Equal("0", Menu._yPara.text);
    }

    [Fact]
    public void Ses_IlkAcilis05SonraKaydirici()
    {
        Baslat();
        // The first launch writes 0.5 to the pref, the slider and the listener. SesAyarci 0.8 then
        // updates the pref and the listener.
        Assert.Equal(0.5f, PlayerPrefs.GetFloat("ses"));
        Assert.Equal(0.5f, Sahne.sesci.value);
        Assert.Equal(0.5f, AudioListener.volume);
        Komut("SesAyarci 0.8");
        Assert.Equal(0.8f, PlayerPrefs.GetFloat("ses"));
        Assert.Equal(0.8f, AudioListener.volume);
    }

    [Fact]
    public void Muzik_BesParcadanBiriCalarBitinceSonraki()
    {
        Baslat();
        var kaynak = Bul("SesKontrol").GetComponent<AudioSource>();
        Assert.Matches("^muzik[0-4]$", Assert.Single(kaynak.playing).name);
        // The test empties the playing list itself. Any entry that appears after about 30 s must
        // therefore come from the next-track step.
        kaynak.playing.Clear();
        Komut("wait 29.9");
        Assert.Empty(kaynak.playing);
        Komut("wait 0.2");
        Assert.Matches("^muzik[0-4]$", Assert.Single(kaynak.playing).name);
    }

    [Fact]
    public void MarketSecim_DildeAdSeviyeFiyatSonSeviyedeSatinAlGizli()
    {
        // dil 3 gives French names. The cloud at level 2 costs 1500.
        Baslat(("dil", 3), ("ucanHaliSeviye", 2));
        Komut("Marketci 2");
        Assert.Equal("Nuage", Market.bilgiIsimText.text);
        Assert.Equal("Nuage Niveau: 2", Market.bilgiText.text);
        Assert.Equal("1500", Market.bilgiParaText.text);
        Assert.True(Market.satinAltus.activeSelf && Market.marketBilgi.activeSelf);

        // At x2ParaSeviye 5, the last level, the price is blank and the buy button is hidden.
        Baslat(("x2ParaSeviye", 5), ("dil", 0));
        Komut("Marketci 1");
        Assert.Equal("2x para son seviyede.", Market.bilgiText.text);
        Assert.Equal("", Market.bilgiParaText.text);
        Assert.False(Market.satinAltus.activeSelf);
    }

    [Fact]
    public void MarketAlis_ParaYeterseSeviyeSureCubukYaziYetmezseHicbirSey()
    {
        Baslat(("Para", 1700));
        Komut("Marketci 0", "Marketci 4");
        // Marketci 0 picks the magnet and Marketci 4 buys it: 1700 minus 500 leaves 1200. The
        // magnet then reaches level 2 with a 20 s duration, a 0.4 bar and a next price of 1500.
        Assert.Equal(1200, PlayerPrefs.GetInt("Para"));
        Assert.Equal(2, PlayerPrefs.GetInt("magnetSeviye"));
        Assert.Equal(20f, PlayerPrefs.GetFloat("MagnetSure"));
        Assert.Equal(0.4f, Market.mikbar.transform.localScale.x);
        Assert.Equal("1200", Menu._yPara.text);
        Assert.Equal(1200, Karakter.para);
        Assert.Equal("1500", Market.bilgiParaText.text);
        Assert.Contains(GPGSIds.achievement_shopping, cikti.ToString());

        // The next level costs 1500, more than the 1200 left. The buy only shows the message, and
        // it leaves money, level and duration unchanged.
        Komut("Marketci 4");
        Assert.Contains("para yok", cikti.ToString());
        Assert.True(Market.fullarka.activeSelf);
        Assert.Equal("Yeterli paranız bulunmamaktadır.", Market._fullText.text);
        Assert.Equal(1200, PlayerPrefs.GetInt("Para"));
        Assert.Equal(2, PlayerPrefs.GetInt("magnetSeviye"));
        Assert.Equal(20f, PlayerPrefs.GetFloat("MagnetSure"));
    }

    [Fact]
    public void KarakterSecimi_KilitliyseSecTusuGizliSecilenKaydedilipKosuyaGelir()
    {
        Baslat(("seviye", 5), ("dil", 1), ("oyunBaslatma", 1));
        Komut("KarakterSec 2");
        // Character 2 needs level 10, so at level 5 its select button is hidden. Character 1 is
        // open.
        Assert.Equal("You must be at least 10 levels.", Secim.bilgiText.text);
        Assert.False(Secim.secTusu.activeSelf);
        Komut("KarakterSec 1");
        Assert.Equal("Pilot", Secim.bilgiText.text);
        Assert.True(Secim.secTusu.activeSelf);
        Komut("KarakterSec 3");
        // KarakterSec 3 confirms the current pick. It stores 1 and shows only that character in
        // both arrays.
        Assert.Equal(1, PlayerPrefs.GetInt("karakterler"));
        Assert.Equal(new[] { false, true, false }, Secim.karakterler.Select(k => k.activeSelf));
        Assert.Equal(new[] { false, true, false }, Secim.karakterler2.Select(k => k.activeSelf));
        Komut("MenuTus 0", "wait 4.1", "place lav 2", "wait 1");
        // On death, the chosen character's animator gets the death flag.
        Assert.True(Secim.karakterler[1].GetComponent<Animator>().GetBool("death"));
    }

    [Fact]
    public void OyunIciTuslar_DurdurDevamYenidenBaslaAnaMenu()
    {
        Kos();
        // Tus 1 pauses the game, freezing time and showing the pause menu, and Tus 2 resumes it.
        Komut("Tus 1", "wait 1");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Bul("durdurmaMenu").activeSelf);
        Assert.False(Karakter.oyun);
        Komut("Tus 2");
        Assert.Equal(1, Time.timeScale);
        Assert.False(Bul("durdurmaMenu").activeSelf);
        Assert.True(Karakter.oyun);

        // Restart from the pause menu plays again.
        Komut("Tus 1", "Tus 0", "wait 0.1");
        Assert.True(Bul("BasMenu").activeSelf);
        Komut("MenuTus 0", "wait 4.1");
        Assert.True(Karakter.oyun);
        Assert.True(Yer.x > 0);

        Komut("Tus 3", "wait 0.1");
        Assert.True(Bul("BasMenu").activeSelf);
        // Tus 3 returns to the main menu and resets the score to 0.
        Assert.Equal(0, Karakter.score);
    }

    [Fact]
    public void Reklam_AcilistaVeHerKapanistaYeniReklamIster()
    {
        // loaded is shared between tests, so counts are compared with its size before Baslat.
        // Startup requests one ad, and each close requests one more.
        int once = InterstitialAd.loaded.Count;
        Baslat();
        Assert.Equal(once + 1, InterstitialAd.loaded.Count);
        InterstitialAd.loaded.Last().Close();
        Assert.Equal(once + 2, InterstitialAd.loaded.Count);
        Assert.Contains("loaded", cikti.ToString());
    }
}
