using UnityEngine;

public class GameManager : MonoBehaviour {
	private static GameManager instance;

	public MainStates mainstate;

	public static GameManager Instance{
		get{
			return instance;
		}
	} 
	void Awake(){
		// Each Awake replaces the static reference, so Instance returns whichever GameManager woke
		// most recently.
		instance = this;
	}

	// Use this for initialization
	void Start () {
		mainstate = MainStates.MENU;
	}

	// Update is called once per frame
	void Update () {
	}

	public enum MainStates
	{
		MENU,
		LEVELS,
		GAME,
		GAMEOVER,
		LEVELCOMPLETE,
		PAUSE,
		HOWTOPLAY,
		QUIT,
		TRAIN,
		LEVEL1,
		LEVEL2,
		LEVEL3,
		LOADING,

	}
}
