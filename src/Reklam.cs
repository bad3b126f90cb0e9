using System;
using UnityEngine;
using GoogleMobileAds.Api;
#if UNITY_EDITOR
using UnityEditor;
#endif
public class Reklam : MonoBehaviour
{
InterstitialAd reklam;
void Start ()
{
     YeniReklamAl(null, null);
}
/// <summary>
/// Loads a new interstitial ad, and loads the next one each time this one is closed.
/// </summary>
public void YeniReklamAl(object sender, EventArgs args)
{
     reklam = new InterstitialAd("ca-app-pub-INTERSTITIAL_AD_UNIT_ID");
     reklam.OnAdClosed += YeniReklamAl;
     reklam.LoadAd(new AdRequest());
}
}
