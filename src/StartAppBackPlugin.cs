using UnityEngine;

public class StartAppBackPlugin : MonoBehaviour {


	// Use this for initialization
	void Start () {
		StartApp.StartAppWrapper.loadAd ();
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetKeyUp(KeyCode.Escape)) {
			// Quit only when the ad SDK reports it did not handle the back press.
			if (!StartApp.StartAppWrapper.onBackPressed (gameObject.name))
				exit ();
		}

	}
	void exit()
	{
		Application.Quit ();
	}
}
