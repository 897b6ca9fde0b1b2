using UnityEngine;

public class TrafficSignalGreen : MonoBehaviour {
	public GameObject Red;
	public GameObject Green;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTriggerEnter(Collider other) {
		// Only a green-tagged collider switches the lights; this method leaves the train flag
		// alone.
		if (other.tag == "green"){
			Red.SetActive(false);
			Green.SetActive(true);
			SoundManager.Instance.s1[3].Play();
		}
	}
}
