/*
 * Plays random background tracks back to back and stores the volume setting. Start seeds a volume
 * of 0.5 on the first run, shows the stored volume on the slider and starts a track. Update then
 * counts wait down by the track's length and picks the next track when it runs out.
 */
using UnityEngine;

public class SesKontrol : MonoBehaviour
{
    public float ses1;
    public GameObject Sesci;
    AudioSource bacSes1;
    public AudioClip[] bacSes;
    public int sec;

    [SerializeField]
    float wait;

    bool check = false;
    
    void Start()
    {
        if(PlayerPrefs.GetInt("OyunBasi")==0){
            PlayerPrefs.SetFloat("ses",0.5f);
            PlayerPrefs.SetInt("OyunBasi",1);
        }
        
        ses1=PlayerPrefs.GetFloat("ses");
        Sesci.GetComponent<UnityEngine.UI.Slider>().value = ses1;
        bacSes1 = GetComponent<AudioSource>();
        BackgroundSound();
        

    }
    void Update()
    {
        if(check)
        {
            // The countdown uses scaled time, so it stops while timeScale is 0 even though the
            // clip keeps playing.
            wait -= Time.deltaTime;
        }
        
        if(wait<0)
        {
            BackgroundSound();

        }
    }
    public void SesAyarci(float ses){
        PlayerPrefs.SetFloat("ses",ses);
        ses1=PlayerPrefs.GetFloat("ses");
        // AudioListener.volume is global, so this scales every sound in the game.
        AudioListener.volume=ses1;
    }
    void BackgroundSound()
    {
        bacSes1.Stop();
        // The integer Range excludes 5, giving 0 to 4, so bacSes needs at least five clips.
        sec = Random.Range(0,5);
        bacSes1.PlayOneShot(bacSes[sec],1);
        wait = bacSes[sec].length;
        check = true;
    }
}
