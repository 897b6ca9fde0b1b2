/*
 * Runs its ParticleSystem in random bursts: Timer plays it for a random minSec to maxSec−1 whole
 * seconds, stops it for another such span, then sets isReady; Holder, polled every 1.5 seconds,
 * restarts Timer once ready.
 */
using UnityEngine;
using System.Collections;

public class REmitter : MonoBehaviour {

	ParticleSystem pS;
	bool isReady;
	public int minSec = 1;
	public int maxSec = 12;

	// Use this for initialization
	void Start () {
		pS = GetComponent<ParticleSystem> ();
		StartCoroutine (Timer());
		InvokeRepeating ("Holder", 0f, 1.5f);
	}
	
	IEnumerator Timer () {

		isReady = false;
		pS.Play (true);
		yield return new WaitForSeconds (Random.Range (minSec, maxSec));
		pS.Stop (true);
		yield return new WaitForSeconds (Random.Range (minSec, maxSec));
		isReady = true;
	}

	void Holder (){
		if (isReady)
			StartCoroutine (Timer());
	}
}
