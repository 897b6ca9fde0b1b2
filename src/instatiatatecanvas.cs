using UnityEngine;

public class instatiatatecanvas : MonoBehaviour {
	
	public GameObject canvas;
	
	void Awake () {
		// Spawns the canvas only when no DontDestroyOnLoad object or Canvas(Clone) already exists.
		if(FindObjectOfType<DontDestroyOnLoad>()){
			Destroy(this.gameObject);
		}
		else if (GameObject.Find("Canvas(Clone)") == null)
		{
			Instantiate(canvas);
		}
		
	}
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
	}
}
