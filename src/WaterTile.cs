using UnityEngine;

// Placed on the water tiles that the reflection texture needs to be rendered for.

[ExecuteInEditMode]
public class WaterTile : MonoBehaviour {
    public PlanarReflection reflection;
    public WaterBase waterBase;


    public void Start () {
        AcquireComponents();
    }

    /// <summary>
    /// Looks on the parent first and only falls back to this object when there is no parent. Fields
    /// already assigned in the inspector are never overwritten.
    /// </summary>
    void AcquireComponents () {

        if (!reflection) {
            if (transform.parent) {
                reflection = transform.parent.GetComponent<PlanarReflection>();
            }
            else {
                reflection = transform.GetComponent<PlanarReflection>();
            }
        }

        if (!waterBase) {
            if (transform.parent) {
                waterBase = transform.parent.GetComponent<WaterBase>();
            }
            else {
                waterBase = transform.GetComponent<WaterBase>();
            }
        }
    }

    // This is called when it is known that the object will be rendered by some
    // camera. We render reflections and do other updates here.
    // Because the script executes in edit mode, reflections for the scene view
    // camera will just work!
    public void OnWillRenderObject () {

        // Either component may be missing. Each present one is told about this tile and the camera
        // currently rendering it.
        if (reflection) {
            reflection.WaterTileBeingRendered (transform, Camera.current);
        }
        if (waterBase) {
            waterBase.WaterTileBeingRendered (transform, Camera.current);
        }
    }
}
