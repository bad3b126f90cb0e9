using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The program's start. It does the engine's part: builds the scene, runs the frames and turns
/// typed commands into button presses, keys and taps, until input ends or the game quits.
/// </summary>
public static class Program
{
    public const float Kare = 1f / 60;

    public static void Main()
    {
        Baslat();
        string satir;
        while (!Application.quitting && (satir = Console.ReadLine()) != null)
        {
            if (Console.IsInputRedirected) Console.WriteLine("> " + satir);
            Komut(satir);
        }
    }

    /// <summary>Builds the scene and runs its first frame, where every Start runs.</summary>
    public static void Baslat()
    {
        Engine.Clear();
        Sahne.Kur();
        Engine.Step(Kare);
    }

    public static void Komut(string satir)
    {
        var p = satir.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (p.Length == 0) return;
        float sayi = 0;
        bool sayili = p.Length > 1 && float.TryParse(p[1], NumberStyles.Float, CultureInfo.InvariantCulture, out sayi);
        int n = (int)sayi;
        var kamera = Sahne.kamera;
        switch (p[0])
        {
            case "MenuTus" when sayili: kamera.GetComponent<Menu>().MenuTus(n); break;
            case "Settingsci" when sayili: kamera.GetComponent<Settings>().Settingsci(n); break;
            case "Marketci" when sayili: kamera.GetComponent<Market>().Marketci(n); break;
            case "Tus" when sayili: kamera.GetComponent<OyunIciTus>().Tus(n); break;
            case "KarakterSec" when sayili: Sahne.oyuncu.GetComponent<KarakterSecim>().KarakterSec(n); break;
            case "SesAyarci" when sayili: Sahne.sesci.value = sayi; break;
            case "wait" when sayili: Bekle(sayi); break;
            case "key" when p.Length > 1 && Enum.TryParse<KeyCode>(p[1], out var tus):
                Input.held.Add(tus);
                Engine.Step(Kare);
                Input.held.Remove(tus);
                Engine.Step(Kare);
                break;
            case "tap":
                Input.touches = new[] { new Touch { phase = TouchPhase.Began } };
                Engine.Step(Kare);
                Input.touches = new[] { new Touch { phase = TouchPhase.Ended } };
                Engine.Step(Kare);
                Input.touches = new Touch[0];
                break;
            case "place" when p.Length > 2 && float.TryParse(p[2], NumberStyles.Float, CultureInfo.InvariantCulture, out var dx):
                float? y = p.Length > 3 ? float.Parse(p[3], CultureInfo.InvariantCulture) : null;
                Koy(p[1], dx, y);
                break;
            case "screen": Ekran(); break;
            default: Console.WriteLine("unknown command: " + satir); break;
        }
    }

    public static void Bekle(float saniye)
    {
        for (int i = 0; i < Math.Round(saniye / Kare); i++) Engine.Step(Kare);
    }

    /// <summary>
    /// Puts one object with the tag DX ahead of the player: engel1, Su and lav as solid 1×1 boxes
    /// on the ground, Engel as a trigger zone on the ground, anything else as a small trigger at
    /// the player's height ("Para" with ParaMagnet). Y sets the height.
    /// </summary>
    public static GameObject Koy(string tag, float dx, float? y = null)
    {
        var nesne = new GameObject(tag) { tag = tag };
        var kutu = nesne.AddComponent<BoxCollider2D>();
        bool kati = tag == "engel1" || tag == "Su" || tag == "lav";
        kutu.isTrigger = !kati;
        kutu.size = kati ? new Vector2(1, 1) : tag == "Engel" ? new Vector2(4, 1) : new Vector2(0.5f, 0.5f);
        if (tag == "Para") nesne.AddComponent<ParaMagnet>();
        var oyuncu = Sahne.oyuncu.transform.position;
        nesne.transform.position = new Vector3(oyuncu.x + dx, y ?? (kati || tag == "Engel" ? 0.5f : oyuncu.y));
        return nesne;
    }

    static string Bayraklar(Animator a) => string.Join(" ", a.flags.Where(f => f.Value).Select(f => f.Key));

    /// <summary>Prints what the screen shows.</summary>
    public static void Ekran()
    {
        foreach (var o in Engine.objects.Where(o => o.activeInHierarchy))
        {
            foreach (var t in o.components.OfType<Text>().Where(t => t.text != "")) Console.WriteLine("  " + o.name + ": " + t.text);
            foreach (var i in o.components.OfType<Image>()) Console.WriteLine("  " + o.name + ": [" + i.sprite?.name + "]");
            foreach (var a in o.components.OfType<Animator>().Where(a => Bayraklar(a) != "")) Console.WriteLine("  " + o.name + " animator: " + Bayraklar(a));
        }
        var hareket = Sahne.oyuncu.GetComponent<KarakterHareket>();
        var muzik = GameObject.Find("SesKontrol").GetComponent<AudioSource>().playing.LastOrDefault();
        Console.WriteLine("  player " + Sahne.oyuncu.transform.position + " " + hareket.anim.gameObject.name + ": " + Bayraklar(hareket.anim));
        Console.WriteLine("  camera " + Sahne.kamera.transform.position);
        Console.WriteLine("  timeScale " + Time.timeScale + ", volume " + AudioListener.volume + ", music " + (muzik?.name ?? "none"));
        foreach (var o in Engine.objects.Where(o => !Sahne.kurulan.Contains(o)))
            Console.WriteLine("  " + o.name + " " + o.transform.position);
    }
}
