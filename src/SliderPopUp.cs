/*
 * Shows HoldSlider for four seconds after a Respawn-tagged collider enters this trigger, then
 * hides it again.
 */
using UnityEngine;

public class SliderPopUp : MonoBehaviour {
	private static SliderPopUp instance;

	public GameObject HoldSlider;

	public float timeDelay;


	public static SliderPopUp Instance{
		get{
			return instance;
		}
	} 
	
	void Awake(){
		instance = this;
	}

	void Start () {
		timeDelay = 10f;
	}

	void OnTriggerEnter(Collider other) {
		if (other.tag == "Respawn"){
			timeDelay = 4f;
		}
		
	}
	void Update () {
		if (timeDelay <= 4f){
			timeDelay -= Time.deltaTime;
			HoldSlider.SetActive(true);
		}
		
		if (timeDelay <= 0f){
			HoldSlider.SetActive(false);
			// Goes back to the idle value 10, which is above the 4 threshold, so the countdown
			// stops until the next entry.
			timeDelay = 10f;
		}
	}




}
