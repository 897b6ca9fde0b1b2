/*
 * Calls GUIManager.LevelComplete about four seconds after a Respawn- or Player-tagged collider
 * enters this trigger. A timer value of 10 means idle, and 4 starts the countdown.
 */
using UnityEngine;

public class levelCompleteTrigger : MonoBehaviour {
	private static levelCompleteTrigger instance;

	public static levelCompleteTrigger Instance {
		get {
			return instance;
		}
	} 

	void Awake(){
		instance = this;
	}

	public float timeDelayLevelomplete;
	// Use this for initialization
	void Start () {
		timeDelayLevelomplete = 10f;
	
	}
	
	// Update is called once per frame
	void Update () {
		if (timeDelayLevelomplete <= 4f) {
			timeDelayLevelomplete -= Time.deltaTime;
		}
		
		if (timeDelayLevelomplete <= 0f){
			GUIManager.Instance.LevelComplete();
			timeDelayLevelomplete = 10f;
		}
	}


	void OnTriggerEnter(Collider other){

		// Entering again during the countdown restarts it at 4 seconds.
		if (other.tag == "Respawn" || other.tag == "Player") {
			timeDelayLevelomplete = 4f;
		}

	}
}
