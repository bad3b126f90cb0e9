/*
 * Pulls a pickup toward the player while the magnet power is on. Each frame it checks Karakter's
 * miknatis flag and magnetSure. Once the pickup comes within 7 units, the pull latches and goes on
 * even after the magnet ends.
 */
using UnityEngine;

public class ParaMagnet : MonoBehaviour
{
    private Karakter player;
    private Transform target;
    private Transform cachedTransform;
    private float distance;
    /// <summary>
    /// In units per second. MoveTowards never overshoots, so at 60 fps each frame moves at most
    /// about 0.17 units and stops on the player.
    /// </summary>
    private float speed = 10;
    private bool miknatisiCek;

     void Start(){
        player =GameObject.FindWithTag("Player").GetComponent<Karakter>();
        target =GameObject.FindWithTag("Player").transform;
        cachedTransform = transform;

    }
     void Update(){
        MiknatisCek();
    }

     void MiknatisCek(){
        if(player.miknatis && player.magnetSure > 0)
        {
            distance = Vector2.Distance(target.position,gameObject.transform.position);
            if (distance < 7)
            {
            miknatisiCek = true;
            }
        }
        
        // Once set, nothing clears this flag, so the pull continues on its own.
        if (miknatisiCek)
        {
        cachedTransform.position = Vector3.MoveTowards(cachedTransform.position, target.position, speed * Time.deltaTime);
        }
    }
}
