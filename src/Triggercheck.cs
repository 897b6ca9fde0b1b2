using UnityEngine;

/// <summary>
/// Its lifecycle methods are empty, so attaching it adds no behaviour.
/// </summary>
public class Triggercheck : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
