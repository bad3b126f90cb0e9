/*
 * Handles the in-game buttons by index: restart, pause, resume and main menu. Pause and resume
 * change krk.oyun, the pause panel and Time.timeScale together. Restart and main menu both reset
 * timeScale and then reload the active scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class OyunIciTus : MonoBehaviour
{
    public AudioClip baslaSes; 
	public AudioSource baslaSesci;

    public GameObject durdurmaMenu;

    /// <summary>
    /// Found by the Player tag in Start, so that object needs a Karakter before any button is
    /// pressed.
    /// </summary>
    Karakter krk;

    void Start()
    {
        krk = GameObject.FindGameObjectWithTag("Player").GetComponent<Karakter>();
        baslaSesci = GetComponent<AudioSource>();
    }

    public void Tus(int tuss)
    {
        

        switch (tuss)
        {
            case 0: // Yeniden başlat
                baslaSesci.PlayOneShot(baslaSes,1);
                // timeScale survives a scene load, so a restart from the pause menu resets it first.
                Time.timeScale = 1;
                UnityEngine.SceneManagement.SceneManager.LoadScene(UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex);
            break;

            // Pause clears krk.oyun and freezes time; the click still sounds because audio
            // playback does not follow timeScale.
            case 1:
            baslaSesci.PlayOneShot(baslaSes,1);
            krk.oyun = false;
            durdurmaMenu.SetActive(true);
            Time.timeScale = 0;
            break;

            // Resume undoes case 1 step for step.
            case 2:
            baslaSesci.PlayOneShot(baslaSes,1);
            krk.oyun = true;
            durdurmaMenu.SetActive(false);
            Time.timeScale = 1;
            break;

            // Reloads the same scene as case 0, so the menu shown is the one that scene starts
            // with.
            case 3: // Main menu button
            baslaSesci.PlayOneShot(baslaSes,1);
            Time.timeScale = 1;
            UnityEngine.SceneManagement.SceneManager.LoadScene(UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex);
            break;
        }
    }
}
