/*
 * Plays runs of the game through the shared OyunTesti helpers and checks each gameplay rule only
 * by its visible effects. Kos and Baslat take key and value pairs, and the tests later read the
 * same keys back from PlayerPrefs. Komut takes script lines such as wait, place, key and tap. The
 * assertions then read the character, movement and scene objects, Time.timeScale, animator flags,
 * text fields and the captured output in cikti. Several tests run in phases, so a later assertion
 * depends on the state that earlier commands left behind.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The jobs of a run: moving, jumping, ducking, dying, pickups, tutorial, story and camera.</summary>
public class KosuTests : OyunTesti
{
    /// <summary>
    /// This is the player's box collider. The tests compare its size with Hareket.egil and
    /// Hareket.normal, and they read isTrigger during flight.
    /// </summary>
    static BoxCollider2D Kutu => Sahne.oyuncu.GetComponent<BoxCollider2D>();

    [Fact]
    public void Kosu_KarakterIlerlerSkorArtarGostergedeGorunur()
    {
        Kos();
        float x = Yer.x, skor = Karakter.score;
        Komut("wait 1");
        // One second must carry the character about 5 units and add about 100 to the score. The
        // bands leave room around those rates.
        Assert.InRange(Yer.x - x, 4.9f, 5.1f);
        Assert.InRange(Karakter.score - skor, 99f, 101f);
        // The label shows the floored score, so a score of 123.7 must read "123".
        Assert.Equal("" + Mathf.FloorToInt(Karakter.score), Karakter.scoreText.text);
    }

    [Fact]
    public void Ziplama_YerdeVeEgilmedenSayarBasarimVeOlayBildirir()
    {
        // ziplama is seeded at 49, so one accepted jump brings it to 50, and that jump must also
        // report JUMPFOREVER.
        Kos(("ziplama", 49), ("gziplama", 999));
        Komut("place engel1 2.5", "key W");
        Assert.True(Hareket.anim.GetBool("jump"));
        Assert.Equal(50, PlayerPrefs.GetInt("ziplama"));
        Assert.Equal(0, PlayerPrefs.GetInt("gziplama"));
        var yazi = cikti.ToString();
        Assert.Contains("ACHIEVEMENT_JUMPFOREVER_ID", yazi);
        Assert.DoesNotContain("ACHIEVEMENT_BADASSJUMPER_ID", yazi);
        // Each accepted jump adds one step to the jump event.
        Assert.Contains("event " + GPGSIds.event_jump_1000_times + " +1", yazi);

        // Refused in the air, once the half-second lockout is over too.
        Komut("wait 0.6", "key W");
        // After 0.6 s the character is still above y 2, so it is airborne. The second W is
        // therefore refused, and the count stays at 50.
        Assert.True(Yer.y > 2);
        Assert.Equal(50, PlayerPrefs.GetInt("ziplama"));
        // The jump cleared the box; back on the ground, a jump is refused while ducking.
        Komut("wait 2", "key S", "wait 0.5", "key W");
        Assert.False(Olu);
        Assert.Equal(50, PlayerPrefs.GetInt("ziplama"));
    }

    [Fact]
    public void Egilme_BirSaniyeEngelAltindaCikanaKadarAyaktaGirenOlur()
    {
        Kos();
        Komut("key S");
        // Pressing S swaps the collider to the egil size and sets the animator flag.
        Assert.Equal(Hareket.egil, Kutu.size);
        Assert.True(Hareket.anim.GetBool("egil"));
        Komut("wait 1.1");
        // After 1.1 s the one-second duck has ended, so the normal size and the walk flag are
        // back.
        Assert.Equal(Hareket.normal, Kutu.size);
        Assert.True(Hareket.anim.GetBool("walk"));

        Komut("place Engel 3", "key S", "wait 1");
        // With an obstacle 3 ahead, the duck is still held after its second because engEgilme
        // keeps it while the obstacle is overhead. By 0.3 s later the box is normal again and the
        // character is alive.
        Assert.True(Hareket.engEgilme);
        Assert.Equal(Hareket.egil, Kutu.size);
        Komut("wait 0.3");
        Assert.Equal(Hareket.normal, Kutu.size);
        Assert.False(Olu);

        // Without a duck, the same obstacle kills the character within 0.5 s.
        Komut("place Engel 3", "wait 0.5");
        Assert.True(Olu);
    }

    [Fact]
    public void Olum_FlasSesMuzikDururYuksekSkorSaklanirVeTabloyaGider()
    {
        // The seeded high score of 50 is below the score reached after just over a second of
        // running (about 125), so the death must overwrite it.
        PlayerPrefs.SetFloat("Hight Score", 50);
        Kos();
        Komut("wait 1", "place engel1 2", "wait 0.25");
        Assert.True(Olu);
        Assert.True(Hareket.beyazIsik.activeSelf);
        // The death sound karakSes[3] comes first, and 0.2 s later karakSes[5] is the last one
        // played. The flash is gone by then.
        Assert.Equal(Hareket.karakSes[3], Hareket.karakSesci.playing.First());
        Assert.Empty(Bul("SesKontrol").GetComponent<AudioSource>().playing);
        Assert.False(Sahne.kamera.GetComponent<Camera2DFollow>().enabled);
        float skor = Karakter.score;
        Assert.Equal(skor, PlayerPrefs.GetFloat("Hight Score"));
        // The leaderboard line carries the score cast to long, so 125.6 is reported as 125.
        Assert.Contains("score " + (long)skor + " to " + GPGSIds.leaderboard_pixel_world_the_escape, cikti.ToString());
        Komut("wait 0.2");
        Assert.False(Hareket.beyazIsik.activeSelf);
        Assert.Equal(Hareket.karakSes[5], Hareket.karakSesci.playing.Last());

        // A lower score leaves the high score as it was.
        Komut("Tus 3", "wait 0.1", "MenuTus 0", "wait 4.1", "place Su 2", "wait 0.5");
        // The second run dies about half a second after starting, so its score stays below the
        // stored one.
        Assert.True(Olu);
        Assert.Equal(skor, PlayerPrefs.GetFloat("Hight Score"));
    }

    [Fact]
    public void Para_DegeriEklenirX2SuresinceIkiKatSonraTekKat()
    {
        Kos(("Para", 5));
        Komut("place Para 1", "wait 0.3");
        // Para starts at 5 and each coin adds 10, giving 15. With X2 active the next coin adds 20,
        // giving 35. After 15 s x2Para is off and a coin adds 10 again, giving 45.
        Assert.Equal(15, PlayerPrefs.GetInt("Para"));
        Assert.Equal("15", Karakter.paraText.text);
        Komut("place X2 1", "wait 0.3", "place Para 1", "wait 0.3");
        Assert.Equal(35, PlayerPrefs.GetInt("Para"));
        Komut("wait 15", "place Para 1", "wait 0.3");
        Assert.False(Karakter.x2Para);
        Assert.Equal(45, PlayerPrefs.GetInt("Para"));
    }

    [Fact]
    public void Miknatis_SuresinceYakindakiParalarGelir()
    {
        Kos();
        // With the magnet active, a coin 3 ahead and 4 up still gets collected, so para reaches
        // 10. After 15 s the magnet has ended and the same placement is missed.
        Komut("place Miknatis 1", "wait 0.3", "place Para 3 4", "wait 1");
        Assert.Equal(10, Karakter.para);
        Komut("wait 15", "place Para 3 4", "wait 2");
        Assert.False(Karakter.miknatis);
        Assert.Equal(10, Karakter.para);
    }

    [Fact]
    public void Bulut_YukselirSuresiBitinceYereDuser()
    {
        Kos();
        Komut("place UcanHali 1", "wait 3");
        // After 3 s of flight the character must hover near y 14.6. It also carries the cloud
        // icon, and the camera follows kam3.
        Assert.InRange(Yer.y, 14.5f, 14.7f);
        Assert.True(Hareket.anim.GetBool("ucma") && Hareket.bulutSimge.activeSelf);
        // The trigger collider and the kinematic body keep the physics step from applying gravity
        // or landing the character on boxes.
        Assert.True(Kutu.isTrigger && Sahne.oyuncu.GetComponent<Rigidbody2D>().isKinematic);
        Assert.Same(Hareket.kam3, Sahne.kamera.GetComponent<Camera2DFollow>().target);
        // At 15.5 s in total the flight has ended. After 2 more seconds the character must have
        // fallen back to y 1, walking with a solid collider.
        Komut("wait 12.5");
        Assert.False(Karakter.ucanHali);
        Komut("wait 2");
        Assert.InRange(Yer.y, 0.99f, 1.01f);
        Assert.True(Hareket.anim.GetBool("walk") && !Hareket.bulutSimge.activeSelf);
        Assert.False(Kutu.isTrigger);
        Assert.False(Olu);
    }

    [Fact]
    public void Cikar_CikisNoktasindaBirParcaYaratir()
    {
        Kos();
        Komut("place Cikar 1", "wait 0.3");
        // Exactly one clone must appear. Its name must be Parca0 to Parca10, and it must sit 18.5
        // to 20 units ahead of the character.
        var parca = Assert.Single(Engine.objects, o => o.name.EndsWith("(Clone)"));
        Assert.Matches(@"^Parca([0-9]|10)\(Clone\)$", parca.name);
        Assert.InRange(parca.transform.position.x - Yer.x, 18.5f, 20f);
    }

    [Fact]
    public void Ogretici_IlkBilgicideDildeIkiPanelBirerDokunusBirKere()
    {
        // dil 2 selects the German texts that are asserted below.
        Baslat(("dil", 2));
        Komut("MenuTus 0", "wait 2.5", "tap", "wait 3.2", "place bilgici 1", "wait 0.5");
        // A timeScale of 0 shows that the game is frozen while the first tutorial panel is up.
        Assert.Equal(0, Time.timeScale);
        Assert.True(Hareket.baslamaSiyah.activeSelf && Hareket.baslamaYazi1.activeSelf);
        Assert.Equal("Schieben Sie Ihren Finger nach oben zu springen über Hindernisse.", Hareket.baslamaYazi[0].text);
        Komut("tap");
        Assert.True(Hareket.baslamaYazi2.activeSelf && !Hareket.baslamaYazi1.activeSelf);
        Assert.Equal(0, Time.timeScale);
        // The second tap closes the panels, restores time, starts the run and stores oyunBaslatma
        // as 1.
        Komut("tap");
        Assert.False(Hareket.baslamaSiyah.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.True(Karakter.oyun);
        Assert.Equal(1, PlayerPrefs.GetInt("oyunBaslatma"));
        // Once oyunBaslatma is stored, a further bilgici shows no panel and does not stop time.
        Komut("place bilgici 1", "wait 0.5");
        Assert.False(Hareket.baslamaSiyah.activeSelf);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void Hikaye_EsiklerdeSiraylaBirerKereDokunusYalnizcaKapatir()
    {
        Kos(("dil", 1));
        string[] basi = { "Years ago", "Did they ever", "We started running", "Now, survive" };
        // Each threshold sits just above 15000, 50000, 100000 and 150000. Setting the score there
        // and touching a bilgici must show the matching story, in order, and raise hikaye to i+1.
        float[] esik = { 15001, 50001, 100001, 150001 };
        for (int i = 0; i < 4; i++)
        {
            Karakter.score = esik[i];
            Komut("place bilgici 1", "wait 0.5");
            Assert.StartsWith(basi[i], Hareket.baslamaYaziText3[0].text);
            Assert.Equal(0, Time.timeScale);
            // The loop alternates tap and A, so both ways of closing a story are exercised.
            string kapat = i % 2 == 0 ? "tap" : "key A";
            Komut(kapat);
            Assert.Equal(i + 1, PlayerPrefs.GetInt("hikaye"));
            Assert.False(Hareket.baslamaYazi3.activeSelf);
            Assert.Equal(1, Time.timeScale);
            // A later tap or A does not end a pause, and each screen shows once.
            Komut("Tus 1", kapat);
            Assert.Equal(0, Time.timeScale);
            // Tus 2 resumes play. A bilgici at the same score must then show nothing, because that
            // story's hikaye value is already stored.
            Komut("Tus 2", "place bilgici 1", "wait 0.5");
            Assert.False(Hareket.baslamaYazi3.activeSelf);
        }
        // Nor does it revive a dead character.
        Komut("place lav 2", "wait 1", "tap", "key A");
        Assert.True(Olu);
    }

    [Fact]
    public void Meyve_SayilirTamHedefteSeviyeAtlarYeniHedeflerYazilir()
    {
        // Meyve starts at 8. One pickup gives 9 of 10, and the next one hits the target exactly.
        Kos(("Meyve", 8));
        Komut("place Meyveci 1", "wait 0.3");
        Assert.Equal(9, PlayerPrefs.GetInt("Meyve"));
        Assert.Equal("9/10", Karakter.meyveText.text);
        Komut("place Meyveci 1", "wait 0.3");
        // Hitting the target raises the level to 2, resets Meyve to 0, sets the target to 20 and
        // sets seviyeEtkisi to 15.
        Assert.Equal(2, PlayerPrefs.GetInt("seviye"));
        Assert.Equal(0, PlayerPrefs.GetInt("Meyve"));
        Assert.Equal(20, PlayerPrefs.GetInt("GerekliMeyve"));
        Assert.Equal(15, PlayerPrefs.GetInt("seviyeEtkisi"));
        Assert.Equal("Seviye : 2", Karakter.levelText.text);
        Assert.Contains(GPGSIds.achievement_skip_level, cikti.ToString());

        // A count already past the target does not raise the level.
        Kos(("seviye", 1), ("Meyve", 10));
        Komut("place Meyveci 1", "wait 0.3");
        Assert.Equal(11, PlayerPrefs.GetInt("Meyve"));
        Assert.Equal(1, PlayerPrefs.GetInt("seviye"));
    }

    [Fact]
    public void Kamera_YukseklikSecenCapayiIzler()
    {
        Kos();
        var takip = Sahne.kamera.GetComponent<Camera2DFollow>();
        // At the start of a run the camera follows kam1 and shares its x position. While the
        // character is jumping it follows kam2 and takes its height.
        Assert.Same(Hareket.kam1, takip.target);
        Assert.Equal(Hareket.kam1.position.x, Sahne.kamera.transform.position.x);
        Komut("key W", "wait 0.5");
        Assert.Same(Hareket.kam2, takip.target);
        Assert.Equal(Hareket.kam2.position.y, Sahne.kamera.transform.position.y);
    }
}
