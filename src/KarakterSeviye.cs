/*
 * Turns the level of the Karakter on the same GameObject into two values saved in PlayerPrefs, and
 * raises that level once the collected fruit count reaches the required count. SeviyeAtlama
 * compares the counts, then increments and saves the level and calls YenileSeviye to rewrite
 * "seviyeEtkisi" and "GerekliMeyve" for the new level. It then zeroes and saves the fruit count,
 * reports an achievement and refreshes the level label.
 */
using UnityEngine;

public class KarakterSeviye : MonoBehaviour
{
   /// <summary>
   /// SeviyeAtlama uses this reference without fetching it, so Start or YenileSeviye must have set
   /// it first.
   /// </summary>
   Karakter player;
    void Start()
    {
        player=GetComponent<Karakter>();
    }
   
    /// <summary>
    /// For levels 1 to 19, "seviyeEtkisi" is 5 + 5×level and "GerekliMeyve" is 10×level, so level 3
    /// gives 20 and 30; a level outside 1 to 20 leaves both keys as they were.
    /// </summary>
    public void YenileSeviye()
    {
       // Fetched again so the method also works when it runs before Start.
       player=GetComponent<Karakter>();
        switch (player.seviye)
        {
            case 1:
            PlayerPrefs.SetInt("seviyeEtkisi",10);
            PlayerPrefs.SetInt("GerekliMeyve",10);
            break;
            case 2:
            PlayerPrefs.SetInt("seviyeEtkisi",15);
            PlayerPrefs.SetInt("GerekliMeyve",20);
            break;
            case 3:
            PlayerPrefs.SetInt("seviyeEtkisi",20);
            PlayerPrefs.SetInt("GerekliMeyve",30);
            break;
            case 4:
            PlayerPrefs.SetInt("seviyeEtkisi",25);
            PlayerPrefs.SetInt("GerekliMeyve",40);
            break;
            case 5:
            PlayerPrefs.SetInt("seviyeEtkisi",30);
            PlayerPrefs.SetInt("GerekliMeyve",50);
            break;
            case 6:
            PlayerPrefs.SetInt("seviyeEtkisi",35);
            PlayerPrefs.SetInt("GerekliMeyve",60);
            break;
            case 7:
            PlayerPrefs.SetInt("seviyeEtkisi",40);
            PlayerPrefs.SetInt("GerekliMeyve",70);
            break;
            case 8:
            PlayerPrefs.SetInt("seviyeEtkisi",45);
            PlayerPrefs.SetInt("GerekliMeyve",80);
            break;
            case 9:
            PlayerPrefs.SetInt("seviyeEtkisi",50);
            PlayerPrefs.SetInt("GerekliMeyve",90);
            break;
            case 10:
            PlayerPrefs.SetInt("seviyeEtkisi",55);
            PlayerPrefs.SetInt("GerekliMeyve",100);
            break;
            case 11:
            PlayerPrefs.SetInt("seviyeEtkisi",60);
            PlayerPrefs.SetInt("GerekliMeyve",110);
            break;
            case 12:
            PlayerPrefs.SetInt("seviyeEtkisi",65);
            PlayerPrefs.SetInt("GerekliMeyve",120);
            break;
            case 13:
            PlayerPrefs.SetInt("seviyeEtkisi",70);
            PlayerPrefs.SetInt("GerekliMeyve",130);
            break;
            case 14:
            PlayerPrefs.SetInt("seviyeEtkisi",75);
            PlayerPrefs.SetInt("GerekliMeyve",140);
            break;
            case 15:
            PlayerPrefs.SetInt("seviyeEtkisi",80);
            PlayerPrefs.SetInt("GerekliMeyve",150);
            break;
            case 16:
            PlayerPrefs.SetInt("seviyeEtkisi",85);
            PlayerPrefs.SetInt("GerekliMeyve",160);
            break;
            case 17:
            PlayerPrefs.SetInt("seviyeEtkisi",90);
            PlayerPrefs.SetInt("GerekliMeyve",170);
            break;
            case 18:
            PlayerPrefs.SetInt("seviyeEtkisi",95);
            PlayerPrefs.SetInt("GerekliMeyve",180);
            break;
            case 19:
            PlayerPrefs.SetInt("seviyeEtkisi",100);
            PlayerPrefs.SetInt("GerekliMeyve",190);
            break;
            // Level 20 leaves the five-point step: 110 rather than 105, while the fruit count
            // stays 10×level.
            case 20:
            PlayerPrefs.SetInt("seviyeEtkisi",110);
            PlayerPrefs.SetInt("GerekliMeyve",200);
            break;
        }
    }
   public void SeviyeAtlama()
   {
       // Only an exact match starts a level-up, for example meyve 10 against gerekliMeyve 10.
       if(player.meyve==player.gerekliMeyve)
       {
           player.seviye++;
           // The level is saved before YenileSeviye so the stored values follow the new level.
           PlayerPrefs.SetInt("seviye",player.seviye);
           YenileSeviye();
           player.meyve=0;
           PlayerPrefs.SetInt("Meyve",player.meyve);
           // Reports the achievement at 100 percent, and the callback ignores the result.
           Social.ReportProgress(GPGSIds.achievement_skip_level,100.0,(bool success)=>{});
           player.levelText.text="Seviye : "+ player.seviye;
       }
   }
}
