/*
 * Exposes the most recently awoken component through a static Instance and turns a count of whole
 * seconds into an mm:ss clock string.
 */
using UnityEngine;

public class ScoreManager : MonoBehaviour {
	private static ScoreManager instance;
	public int score;
	string timeString;

	public static ScoreManager Instance{
		get{
			return instance;
		}
	} 
	void Awake(){
		instance = this;
	}

	// Use this for initialization
	void Start () {
	
	}
	

	public string GetTimeString(int timeTkn){


		int min = timeTkn / 60;
		int sec = timeTkn % 60;

		// Each part below 10 gets a leading zero. For example, 125 gives 2 min 5 sec, so the
		// result is "02:05". Minutes above 99 print in full.
		if (sec < 10 && min < 10)
			timeString = "0" + min.ToString() + ":0" + sec.ToString();
		else if (sec > 9 && min < 10)
			timeString = "0" + min.ToString() + ":" + sec.ToString();
		else if (sec < 10 && min > 9)
			timeString = min.ToString() + ":0" + sec.ToString();
		else
			timeString = min.ToString() + ":" + sec.ToString();

		return timeString;


	}
	
	public void UpdateScore()
	{

	}

	public void SaveScore()
	{

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
