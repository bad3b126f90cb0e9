using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from cleared PlayerPrefs and timeScale 1, with the start's own scene built and
/// its first frame run, and drives it with the start's commands.
/// </summary>
public abstract class OyunTesti
{
    protected readonly StringWriter cikti = new StringWriter();

    protected OyunTesti()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Application.quitting = false;
        Console.SetOut(cikti);
    }

    /// <summary>Starts the program with the given stored values.</summary>
    protected void Baslat(params (string anahtar, int deger)[] kayitlar)
    {
        foreach (var (anahtar, deger) in kayitlar) PlayerPrefs.SetInt(anahtar, deger);
        Program.Baslat();
    }

    protected static void Komut(params string[] komutlar)
    {
        foreach (var k in komutlar) Program.Komut(k);
    }

    /// <summary>Play on a later run: no intro, the run is on after 1 s and the 3 s rocket.</summary>
    protected void Kos(params (string anahtar, int deger)[] kayitlar)
    {
        Baslat(kayitlar.Append(("oyunBaslatma", 1)).ToArray());
        Komut("MenuTus 0", "wait 4.1");
        Assert.True(Karakter.oyun);
    }

    protected static GameObject Bul(string ad) => Engine.objects.First(o => o.name == ad);
    protected static Menu Menu => Sahne.kamera.GetComponent<Menu>();
    protected static Market Market => Sahne.kamera.GetComponent<Market>();
    protected static Karakter Karakter => Sahne.oyuncu.GetComponent<Karakter>();
    protected static KarakterHareket Hareket => Sahne.oyuncu.GetComponent<KarakterHareket>();
    protected static KarakterSecim Secim => Sahne.oyuncu.GetComponent<KarakterSecim>();
    protected static Vector3 Yer => Sahne.oyuncu.transform.position;
    protected static bool Olu => Hareket.anim.GetBool("death") && !Karakter.oyun;
}
