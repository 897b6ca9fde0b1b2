using UnityEngine;

public class TrafficSignal : MonoBehaviour {
	public GameObject Red;
	public GameObject Green;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}



	void OnTriggerEnter(Collider other) {
		// Respawn turns this signal red and plays clip 5.
		if (other.tag == "Respawn"){
			Red.SetActive(true);
			Green.SetActive(false);
			SoundManager.Instance.s1[5].Play();
		}

		// Muting clip 5 silences the red-signal sound until something unmutes it.
		if (other.tag == "red") {

		    AutoTrainSttings.Instance.AutoTrain = false; //making the auto train to stop or to turn off
		    SoundManager.Instance.s1[5].mute = true;


		}
	}
}
