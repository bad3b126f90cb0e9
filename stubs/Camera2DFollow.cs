// Stand-in for the 2D follow camera of Unity's standard assets, written from its callers: while
// enabled and with a target, it puts its object at the target's x and y each LateUpdate.
using UnityEngine;

public class Camera2DFollow : MonoBehaviour
{
    public Transform target;

    void LateUpdate()
    {
        if (target != null)
        {
            transform.position = new Vector3(target.position.x, target.position.y, transform.position.z);
        }
    }
}
