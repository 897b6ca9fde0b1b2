// Stand-in for the realistic car controller package: the car's control and engine state, and the
// camera's target.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour {
	public bool canControl;
	public bool runEngineAtAwake;
	public bool engineRunning;

	public void KillOrStartEngine(){
		engineRunning = !engineRunning;
	}
}

public class RCCCarCamera : MonoBehaviour {
	public Transform playerCar;
}
