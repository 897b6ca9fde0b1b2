/*
 * Each frame copies target's position onto this object, scaling only Y by height (y 3, height 2
 * gives 6), with no smoothing.
 */
using UnityEngine;

public class SmoothFollowTarget : MonoBehaviour
{
    public Transform target;
    public float height=1f;
   
    // Update is called once per frame
    void Update()
    {
        Vector3 wantedPosition = new Vector3( target.position.x, target.position.y * height, target.position.z );
        transform.position = wantedPosition;
    }
}
