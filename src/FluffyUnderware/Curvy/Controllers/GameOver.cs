/*
 * Handles in-game UI buttons: pausing and resuming the trains by toggling every SplineController
 * and this object's AudioSource, reloading or advancing scenes, and setting a shared static brake
 * flag. Awake applies the saved sound setting and resets time scale before any button is used.
 */
using UnityEngine;
using FluffyUnderware.Curvy.Controllers;
using UnityEngine.UI;
namespace FluffyUnderware.Curvy.Controllers
{
public class GameOver : MonoBehaviour {

	   


	/// <summary>
	/// Static, so it can be read without a reference to this component; Break sets it and NoBreak
	/// clears it.
	/// </summary>
	public static bool brake = false;

	public static float temp;

	bool ispause = false;
	bool isadshow = false;
	SplineController[] controllers = null;


	bool isgamewin = false;
	void Awake () {
		// With no saved Soundonoff key, sound stays on; a stored 0 mutes all audio through the
		// listener.
		if(!PlayerPrefs.HasKey ("Soundonoff"))
		{
			AudioListener.pause = false;			
			
		}
		else
		{
			if(PlayerPrefs.GetInt ("Soundonoff") == 0)
			{
				AudioListener.pause = true;			
				
			}
			else
			{
				AudioListener.pause = false;				
				
			}
		}

		Time.timeScale = 1;

	
	}


	// Use this for initialization
	void Start () {
	


	

	}

	public void PauseButton()
	{
		// Pausing only disables every SplineController, which stops the trains. Time scale is left
		// untouched.
		controllers = FindObjectsOfType(typeof(SplineController)) as SplineController[];        
		foreach (SplineController controller in controllers)
		{
			controller.enabled = false;
		}

			ispause = true;
			gameObject.GetComponent<AudioSource>().Stop();
	}

	public void RestarttButton()
	{
		Application.LoadLevel (Application.loadedLevel);
	}
	public void ReumeButton()
	{
		controllers = FindObjectsOfType(typeof(SplineController)) as SplineController[];        
		foreach (SplineController controller in controllers)
		{
			controller.enabled = true;
		}
		ispause = false;
		gameObject.GetComponent<AudioSource>().Play();
		Time.timeScale = 1;
	}


	// Update is called once per frame
	void Update () {








				
	}


	public void Break()
	{
		brake = true;
	}

	public void NoBreak()
	{
		brake = false;
	}

	public void Retry()
	{
		Application.LoadLevel (Application.loadedLevel);
	}

	public void menu()
	{
		Application.LoadLevel (0);
	}

	public void next()
	{
		// Scene 3 wraps back to scene 1, skipping the menu in scene 0; for example, 2 goes to 3
		// and 3 goes to 1.
		if(Application.loadedLevel == 3)
		{
			Application.LoadLevel (1);
		}
		else
		{
			Application.LoadLevel (Application.loadedLevel+1);
		}
	}


}
}
