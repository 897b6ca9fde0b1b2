/*
 * Sets up a scene from choices held in GUIManager. On Start it switches on the four pieces of the
 * selected train in each of nine layouts. It then activates the level object for the chosen
 * mission and level, usually hides the level played before it, and sets the UI canvases, RCC
 * camera, game state, a sound and the auto-train flag. Level-2 setups keep Canvas visible and set
 * MCam, which lets Start and every Update enable one of three tagged cameras from GUIManager's
 * cam1, cam2 and cam3 flags. Awake publishes the instance through a static property so other
 * scripts can reach it.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelManager : MonoBehaviour {
	/// <summary>
	/// Set in Awake to the most recently awoken LevelManager and null until then, so code reading
	/// Instance must run after Awake.
	/// </summary>
	static LevelManager instance;

	/// <summary>
	/// Level roots for three missions with three levels each; Start turns on the one matching
	/// GUIManager's mission and level counter and, in most branches, turns off the one before it.
	/// </summary>
	public GameObject M1Level1;
	public GameObject M1Level2;
	public GameObject M1Level3;

	public GameObject M2Level1;
	public GameObject M2Level2;
	public GameObject M2Level3;

	public GameObject M3Level1;
	public GameObject M3Level2;
	public GameObject M3Level3;

	/// <summary>
	/// Each array holds the pieces of one train in one layout. Start activates elements 0 to 3 of
	/// the array whose trailing digit equals SelectedTrain. Any array that can be selected needs at
	/// least four non-null elements, or Start throws before reaching the mission setup.
	/// </summary>
	public GameObject[] L1trainbox1;
	public GameObject[] L1trainbox2;
	public GameObject[] L1trainbox3;
	public GameObject[] L1trainbox4;

	public GameObject[] L2trainbox1;
	public GameObject[] L2trainbox2;
	public GameObject[] L2trainbox3;
	public GameObject[] L2trainbox4;

	public GameObject[] L3trainbox1;
	public GameObject[] L3trainbox2;
	public GameObject[] L3trainbox3;
	public GameObject[] L3trainbox4;

	[Header("PWC")]
	public GameObject[] L4trainbox1;
	public GameObject[] L4trainbox2;
	public GameObject[] L4trainbox3;
	public GameObject[] L4trainbox4;

	[Header("MLT")]
	public GameObject[] L5trainbox1;
	public GameObject[] L5trainbox2;
	public GameObject[] L5trainbox3;
	public GameObject[] L5trainbox4;

	[Header("PGT")]
	public GameObject[] L6trainbox1;
	public GameObject[] L6trainbox2;
	public GameObject[] L6trainbox3;
	public GameObject[] L6trainbox4;

	[Header("DMU")]
	public GameObject[] L7trainbox1;
	public GameObject[] L7trainbox2;
	public GameObject[] L7trainbox3;
	public GameObject[] L7trainbox4;

	[Header("BOE")]
	public GameObject[] L8trainbox1;
	public GameObject[] L8trainbox2;
	public GameObject[] L8trainbox3;
	public GameObject[] L8trainbox4;

	[Header("RMT")]
	public GameObject[] L9trainbox1;
	public GameObject[] L9trainbox2;
	public GameObject[] L9trainbox3;
	public GameObject[] L9trainbox4;

    /// <summary>
    /// Read-only access to the scene's LevelManager; it returns null if read before Awake has run.
    /// </summary>
    public static LevelManager Instance
    {
        get
        {
            return instance;
        }
    }

    /// <summary>
    /// Shown in the level 2 branches and hidden in the level 1 and level 3 branches, where
    /// RccCanvas and RCCCam are switched on instead.
    /// </summary>
    public GameObject Canvas;

    /// <summary>
    /// Switched on together with RccCanvas only in the level 1 and level 3 branches of Start;
    /// nothing in this class switches either of them off again.
    /// </summary>
    public GameObject RCCCam;
    public GameObject RccCanvas;

	
	/// <summary>
	/// Runs before any Start in the loaded scene, so other objects can use Instance from their own
	/// Start methods.
	/// </summary>
	void Awake () {
		instance = this;
	}
	
	/// <summary>
	/// Every singleton touched here must already exist, or the first access to a null Instance
	/// throws. Train pieces are set up first, then the mission branch, then the camera choice. The
	/// camera choice acts only if a level-2 branch has just set MCam or it was already true.
	/// </summary>
	void Start () {

		// The same four-way choice repeats for all nine layouts. For example, SelectedTrain 3
		// activates elements 0 to 3 of L1trainbox3 through L9trainbox3. A value outside 1 to 4
		// activates no train pieces at all.
		if (GUIManager.Instance.SelectedTrain == 1) {
			L1trainbox1 [0].SetActive (true);
			L1trainbox1 [1].SetActive (true);
			L1trainbox1 [2].SetActive (true);
			L1trainbox1 [3].SetActive (true);
		}

		if (GUIManager.Instance.SelectedTrain == 2) {
			L1trainbox2 [0].SetActive (true);
			L1trainbox2 [1].SetActive (true);
			L1trainbox2 [2].SetActive (true);
			L1trainbox2 [3].SetActive (true);
		}

		if (GUIManager.Instance.SelectedTrain == 3) {
			L1trainbox3 [0].SetActive (true);
			L1trainbox3 [1].SetActive (true);
			L1trainbox3 [2].SetActive (true);
			L1trainbox3 [3].SetActive (true);
		}

		if (GUIManager.Instance.SelectedTrain == 4) {
			L1trainbox4 [0].SetActive (true);
			L1trainbox4 [1].SetActive (true);
			L1trainbox4 [2].SetActive (true);
			L1trainbox4 [3].SetActive (true);
		}


		if (GUIManager.Instance.SelectedTrain == 1) {
			L2trainbox1 [0].SetActive (true);
			L2trainbox1 [1].SetActive (true);
			L2trainbox1 [2].SetActive (true);
			L2trainbox1 [3].SetActive (true);
		}

		if (GUIManager.Instance.SelectedTrain == 2) {
			L2trainbox2 [0].SetActive (true);
			L2trainbox2 [1].SetActive (true);
			L2trainbox2 [2].SetActive (true);
			L2trainbox2 [3].SetActive (true);
		}

		if (GUIManager.Instance.SelectedTrain == 3) {
			L2trainbox3 [0].SetActive (true);
			L2trainbox3 [1].SetActive (true);
			L2trainbox3 [2].SetActive (true);
			L2trainbox3 [3].SetActive (true);
		}

		if (GUIManager.Instance.SelectedTrain == 4) {
			L2trainbox4 [0].SetActive (true);
			L2trainbox4 [1].SetActive (true);
			L2trainbox4 [2].SetActive (true);
			L2trainbox4 [3].SetActive (true);
		}


		if (GUIManager.Instance.SelectedTrain == 1) {
			L3trainbox1 [0].SetActive (true);
			L3trainbox1 [1].SetActive (true);
			L3trainbox1 [2].SetActive (true);
			L3trainbox1 [3].SetActive (true);
		}

		if (GUIManager.Instance.SelectedTrain == 2) {
			L3trainbox2 [0].SetActive (true);
			L3trainbox2 [1].SetActive (true);
			L3trainbox2 [2].SetActive (true);
			L3trainbox2 [3].SetActive (true);
		}

		if (GUIManager.Instance.SelectedTrain == 3) {
			L3trainbox3 [0].SetActive (true);
			L3trainbox3 [1].SetActive (true);
			L3trainbox3 [2].SetActive (true);
			L3trainbox3 [3].SetActive (true);
		}

		if (GUIManager.Instance.SelectedTrain == 4) {
			L3trainbox4 [0].SetActive (true);
			L3trainbox4 [1].SetActive (true);
			L3trainbox4 [2].SetActive (true);
			L3trainbox4 [3].SetActive (true);
		}



		//PWC
		if (GUIManager.Instance.SelectedTrain == 1) {
			L4trainbox1 [0].SetActive (true);
			L4trainbox1 [1].SetActive (true);
			L4trainbox1 [2].SetActive (true);
			L4trainbox1 [3].SetActive (true);
		}

		if (GUIManager.Instance.SelectedTrain == 2) {
			L4trainbox2 [0].SetActive (true);
			L4trainbox2 [1].SetActive (true);
			L4trainbox2 [2].SetActive (true);
			L4trainbox2 [3].SetActive (true);
		}

		if (GUIManager.Instance.SelectedTrain == 3) {
			L4trainbox3 [0].SetActive (true);
			L4trainbox3 [1].SetActive (true);
			L4trainbox3 [2].SetActive (true);
			L4trainbox3 [3].SetActive (true);
		}

		if (GUIManager.Instance.SelectedTrain == 4) {
			L4trainbox4 [0].SetActive (true);
			L4trainbox4 [1].SetActive (true);
			L4trainbox4 [2].SetActive (true);
			L4trainbox4 [3].SetActive (true);
		}

		//MLT
		if (GUIManager.Instance.SelectedTrain == 1) {
			L5trainbox1 [0].SetActive (true);
			L5trainbox1 [1].SetActive (true);
			L5trainbox1 [2].SetActive (true);
			L5trainbox1 [3].SetActive (true);
		}

		if (GUIManager.Instance.SelectedTrain == 2) {
			L5trainbox2 [0].SetActive (true);
			L5trainbox2 [1].SetActive (true);
			L5trainbox2 [2].SetActive (true);
			L5trainbox2 [3].SetActive (true);
		}

		if (GUIManager.Instance.SelectedTrain == 3) {
			L5trainbox3 [0].SetActive (true);
			L5trainbox3 [1].SetActive (true);
			L5trainbox3 [2].SetActive (true);
			L5trainbox3 [3].SetActive (true);
		}

		if (GUIManager.Instance.SelectedTrain == 4) {
			L5trainbox4 [0].SetActive (true);
			L5trainbox4 [1].SetActive (true);
			L5trainbox4 [2].SetActive (true);
			L5trainbox4 [3].SetActive (true);
		}

		//PGT
		if (GUIManager.Instance.SelectedTrain == 1) {
			L6trainbox1 [0].SetActive (true);
			L6trainbox1 [1].SetActive (true);
			L6trainbox1 [2].SetActive (true);
			L6trainbox1 [3].SetActive (true);
		}

		if (GUIManager.Instance.SelectedTrain == 2) {
			L6trainbox2 [0].SetActive (true);
			L6trainbox2 [1].SetActive (true);
			L6trainbox2 [2].SetActive (true);
			L6trainbox2 [3].SetActive (true);
		}

		if (GUIManager.Instance.SelectedTrain == 3) {
			L6trainbox3 [0].SetActive (true);
			L6trainbox3 [1].SetActive (true);
			L6trainbox3 [2].SetActive (true);
			L6trainbox3 [3].SetActive (true);
		}

		if (GUIManager.Instance.SelectedTrain == 4) {
			L6trainbox4 [0].SetActive (true);
			L6trainbox4 [1].SetActive (true);
			L6trainbox4 [2].SetActive (true);
			L6trainbox4 [3].SetActive (true);
		}

		//DMU
		if (GUIManager.Instance.SelectedTrain == 1) {
			L7trainbox1 [0].SetActive (true);
			L7trainbox1 [1].SetActive (true);
			L7trainbox1 [2].SetActive (true);
			L7trainbox1 [3].SetActive (true);
		}

		if (GUIManager.Instance.SelectedTrain == 2) {
			L7trainbox2 [0].SetActive (true);
			L7trainbox2 [1].SetActive (true);
			L7trainbox2 [2].SetActive (true);
			L7trainbox2 [3].SetActive (true);
		}

		if (GUIManager.Instance.SelectedTrain == 3) {
			L7trainbox3 [0].SetActive (true);
			L7trainbox3 [1].SetActive (true);
			L7trainbox3 [2].SetActive (true);
			L7trainbox3 [3].SetActive (true);
		}

		if (GUIManager.Instance.SelectedTrain == 4) {
			L7trainbox4 [0].SetActive (true);
			L7trainbox4 [1].SetActive (true);
			L7trainbox4 [2].SetActive (true);
			L7trainbox4 [3].SetActive (true);
		}

		//BOE
		if (GUIManager.Instance.SelectedTrain == 1) {
			L8trainbox1 [0].SetActive (true);
			L8trainbox1 [1].SetActive (true);
			L8trainbox1 [2].SetActive (true);
			L8trainbox1 [3].SetActive (true);
		}

		if (GUIManager.Instance.SelectedTrain == 2) {
			L8trainbox2 [0].SetActive (true);
			L8trainbox2 [1].SetActive (true);
			L8trainbox2 [2].SetActive (true);
			L8trainbox2 [3].SetActive (true);
		}

		if (GUIManager.Instance.SelectedTrain == 3) {
			L8trainbox3 [0].SetActive (true);
			L8trainbox3 [1].SetActive (true);
			L8trainbox3 [2].SetActive (true);
			L8trainbox3 [3].SetActive (true);
		}

		if (GUIManager.Instance.SelectedTrain == 4) {
			L8trainbox4 [0].SetActive (true);
			L8trainbox4 [1].SetActive (true);
			L8trainbox4 [2].SetActive (true);
			L8trainbox4 [3].SetActive (true);
		}

		//RMT
		if (GUIManager.Instance.SelectedTrain == 1) {
			L9trainbox1 [0].SetActive (true);
			L9trainbox1 [1].SetActive (true);
			L9trainbox1 [2].SetActive (true);
			L9trainbox1 [3].SetActive (true);
		}

		if (GUIManager.Instance.SelectedTrain == 2) {
			L9trainbox2 [0].SetActive (true);
			L9trainbox2 [1].SetActive (true);
			L9trainbox2 [2].SetActive (true);
			L9trainbox2 [3].SetActive (true);
		}

		if (GUIManager.Instance.SelectedTrain == 3) {
			L9trainbox3 [0].SetActive (true);
			L9trainbox3 [1].SetActive (true);
			L9trainbox3 [2].SetActive (true);
			L9trainbox3 [3].SetActive (true);
		}

		if (GUIManager.Instance.SelectedTrain == 4) {
			L9trainbox4 [0].SetActive (true);
			L9trainbox4 [1].SetActive (true);
			L9trainbox4 [2].SetActive (true);
			L9trainbox4 [3].SetActive (true);
		}




		// The mission branches are separate ifs, not else-ifs, and each pairs a MissionNumber flag
		// with that mission's own level counter. Every branch sets the main state to GAME and
		// plays SoundManager source 5. The level 1 and level 3 branches hide Canvas and show the
		// RCC canvas and camera.
		if (GUIManager.Instance.MissionNumber1  && GUIManager.Instance.level1 == 1) 
			{
				GameManager.Instance.mainstate = GameManager.MainStates.GAME;
				M1Level1.SetActive (true);
				Canvas.SetActive (false);
              

            RccCanvas.SetActive (true);
			RCCCam.SetActive (true);

			SoundManager.Instance.s1[5].Play ();

		}

		// Level 2 branches turn off the level 1 object, show Canvas instead of the RCC pair, and
		// set MCam so the tagged-camera switch below and in Update takes effect.
		if (GUIManager.Instance.MissionNumber1 && GUIManager.Instance.level1 == 2) 
			{
				GameManager.Instance.mainstate = GameManager.MainStates.GAME;
				MCam = true;
				M1Level2.SetActive (true);
				M1Level1.SetActive (false);
				Canvas.SetActive (true);

				SoundManager.Instance.s1[5].Play ();
             AutoTrainSttings.Instance.AutoTrain = false;

        }

		if (GUIManager.Instance.MissionNumber1  && GUIManager.Instance.level1 == 3) 
			{
				GameManager.Instance.mainstate = GameManager.MainStates.GAME;
				M1Level3.SetActive (true);
				M1Level2.SetActive (false);
				Canvas.SetActive (false);

            RccCanvas.SetActive (true);
				RCCCam.SetActive (true);

				SoundManager.Instance.s1[5].Play ();
             AutoTrainSttings.Instance.AutoTrain = false;

        }
			

		// The first level of missions 2 and 3 turns off the last level object of the mission
		// before: M1Level3 and M2Level3 respectively.
		if (GUIManager.Instance.MissionNumber2 && GUIManager.Instance.level2 == 1) 
			{
				GameManager.Instance.mainstate = GameManager.MainStates.GAME;
				M2Level1.SetActive (true);
				M1Level3.SetActive (false);
				Canvas.SetActive (false);

            RccCanvas.SetActive (true);
				RCCCam.SetActive (true);

				SoundManager.Instance.s1[5].Play ();
             AutoTrainSttings.Instance.AutoTrain = false;

        }

		if (GUIManager.Instance.MissionNumber2  && GUIManager.Instance.level2 == 2) 
			{
				GameManager.Instance.mainstate = GameManager.MainStates.GAME;
				MCam = true;
				M2Level2.SetActive (true);
				M2Level1.SetActive (false);
				Canvas.SetActive (true);

				SoundManager.Instance.s1[5].Play ();
             AutoTrainSttings.Instance.AutoTrain = false;

        }

		if (GUIManager.Instance.MissionNumber2  && GUIManager.Instance.level2 == 3) 
			{
				GameManager.Instance.mainstate = GameManager.MainStates.GAME;
				M2Level3.SetActive (true);
				M2Level2.SetActive (false);
				Canvas.SetActive (false);
              

            RccCanvas.SetActive (true);
				RCCCam.SetActive (true);

				SoundManager.Instance.s1[5].Play ();
             AutoTrainSttings.Instance.AutoTrain = false;

        }

		if (GUIManager.Instance.MissionNumber3 && GUIManager.Instance.level3 == 1) 
			{
				GameManager.Instance.mainstate = GameManager.MainStates.GAME;
				M3Level1.SetActive (true);
				M2Level3.SetActive (false);
				Canvas.SetActive (false);

            RccCanvas.SetActive (true);
				RCCCam.SetActive (true);

				SoundManager.Instance.s1[5].Play ();
             AutoTrainSttings.Instance.AutoTrain = false;

        }

		if (GUIManager.Instance.MissionNumber3  && GUIManager.Instance.level3 == 2) 
			{
				GameManager.Instance.mainstate = GameManager.MainStates.GAME;
				MCam = true;
				M3Level2.SetActive (true);
				M3Level1.SetActive (false);
				Canvas.SetActive (true);

				SoundManager.Instance.s1[5].Play ();
             AutoTrainSttings.Instance.AutoTrain = false;

        }

		if (GUIManager.Instance.MissionNumber3 && GUIManager.Instance.level3 == 3) 
			{
				GameManager.Instance.mainstate = GameManager.MainStates.GAME;
				M3Level3.SetActive (true);
				M3Level2.SetActive (false);
				Canvas.SetActive (false);
              

            RccCanvas.SetActive (true);
				RCCCam.SetActive (true);

				SoundManager.Instance.s1[5].Play ();
             AutoTrainSttings.Instance.AutoTrain = false;

        }


		// When a block runs it leaves only one of the MainCamera, Sidecam and Topcam tagged
		// cameras enabled. If several cam flags are true, the later block wins, so cam3 beats cam2
		// and cam2 beats cam1. Each tag must sit on an active object with a Camera component, or
		// these calls throw.
		if (GUIManager.Instance.cam1 && MCam) {
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<Camera> ().enabled = true;
			GameObject.FindGameObjectWithTag ("Sidecam").GetComponent<Camera> ().enabled = false;
			GameObject.FindGameObjectWithTag ("Topcam").GetComponent<Camera> ().enabled = false;
		}

		if (GUIManager.Instance.cam2 && MCam) {
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<Camera> ().enabled = false;
			GameObject.FindGameObjectWithTag ("Sidecam").GetComponent<Camera> ().enabled = true;
			GameObject.FindGameObjectWithTag ("Topcam").GetComponent<Camera> ().enabled = false;
		}

		if (GUIManager.Instance.cam3 && MCam) {
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<Camera> ().enabled = false;
			GameObject.FindGameObjectWithTag ("Sidecam").GetComponent<Camera> ().enabled = false;
			GameObject.FindGameObjectWithTag ("Topcam").GetComponent<Camera> ().enabled = true;
		}
	}

	/// <summary>
	/// Gate for the camera switch in Start and Update. Within this class only the level-2 branches
	/// set it, but as a public field it can also be set in the Inspector.
	/// </summary>
	public bool MCam;

	/// <summary>
	/// Repeats the camera switch every frame while MCam is true, so a change to GUIManager's cam
	/// flags takes effect on the next frame. Each pass looks up the three tagged objects again.
	/// </summary>
	void Update () {

		if (GUIManager.Instance.cam1 && MCam) {
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<Camera> ().enabled = true;
			GameObject.FindGameObjectWithTag ("Sidecam").GetComponent<Camera> ().enabled = false;
			GameObject.FindGameObjectWithTag ("Topcam").GetComponent<Camera> ().enabled = false;
		}

		if (GUIManager.Instance.cam2 && MCam) {
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<Camera> ().enabled = false;
			GameObject.FindGameObjectWithTag ("Sidecam").GetComponent<Camera> ().enabled = true;
			GameObject.FindGameObjectWithTag ("Topcam").GetComponent<Camera> ().enabled = false;
		}

		if (GUIManager.Instance.cam3 && MCam) {
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<Camera> ().enabled = false;
			GameObject.FindGameObjectWithTag ("Sidecam").GetComponent<Camera> ().enabled = false;
			GameObject.FindGameObjectWithTag ("Topcam").GetComponent<Camera> ().enabled = true;
		}



		if(GUIManager.Instance.pause)
		{
			
		}

		if(!GUIManager.Instance.pause)
		{

		}


	}
}
