/*
 * Keeps its object across scene loads unless created in scene 0.
 */
using UnityEngine;

public class DontDestroyOnLoad : MonoBehaviour {

	void Awake () 
	{
		if(Application.loadedLevel != 0)
		Object.DontDestroyOnLoad(gameObject);

	}

	
}
