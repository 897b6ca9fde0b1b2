// Stand-in for the water effect package: nothing is rendered here, so each part keeps the tile
// and camera it was last asked to render for.
using UnityEngine;

public class PlanarReflection : MonoBehaviour {
	public Transform tile;
	public Camera cam;

	public void WaterTileBeingRendered(Transform tr, Camera currentCam){
		tile = tr;
		cam = currentCam;
	}
}

public class WaterBase : MonoBehaviour {
	public Transform tile;
	public Camera cam;

	public void WaterTileBeingRendered(Transform tr, Camera currentCam){
		tile = tr;
		cam = currentCam;
	}
}
