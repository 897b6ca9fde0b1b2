/*
 * Drives the menu and in-game UI from one state value held by GameManager. Button handlers set
 * GameManager.Instance.mainstate, and each frame Update compares that state with the visible
 * panel; on a mismatch it shows the matching panel, hides the others, and sets the volume of m1[0]
 * and the pause flag. Progress lives in PlayerPrefs under levellocked2 to levellocked9: Start
 * reads these keys to hide lock overlays, and LevelComplete or OnNextLevel writes them from the
 * level1, level2 and level3 counters that the Level handlers set before loading a scene. In scene
 * 1, TrainPlus and TrainMinus drive a four-step train carousel that Update renders. Unless the
 * removeads preference is set, many handlers first ask AdsManager for an ad.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using System;
using System.Linq;

/// <summary>
/// Exposes a static Instance so other scripts reach the manager, and offers public parameterless
/// void methods, the shape UI Button click events accept.
/// </summary>
public class GUIManager : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake. It holds whichever GUIManager woke last and is null until one has.
    /// </summary>
    private static GUIManager instance;

    /// <summary>
    /// Panels that Update switches between. Each state branch turns on at most one of them, or one
    /// of the SelectLevel and SelectTrain pickers, and turns the rest off.
    /// </summary>
    public GameObject mainMenuObj;
    public GameObject gameHUDObj;
    public GameObject levelsObj;
    public GameObject pauseObj;
    public GameObject gameOverObj;
    public GameObject levelCompleteObj;
    public GameObject howToPlayObj;
    public GameObject quitObj;

    /// <summary>
    /// Which mission the last chosen level belongs to. The Level handlers set these flags and
    /// OnMainMenu clears all three.
    /// </summary>
    public bool MissionNumber1;
    public bool MissionNumber2;
    public bool MissionNumber3;
    /// <summary>
    /// Position of the chosen level within missions 1, 2 and 3, or 0 when none. LevelComplete and
    /// OnNextLevel read these counters to pick which lock to lift. For example, Level5 sets level2
    /// to 2, so completing it stores 6 under levellocked6.
    /// </summary>
    public int level1;
    public int level2;
    public int level3;

    /// <summary>
    /// Three alternative game cameras. camera1 to camera3 each leave exactly one of them active and
    /// set the matching bool true and the other two false.
    /// </summary>
    public GameObject Cam1;
    public bool cam1;
    public GameObject Cam2;
    public bool cam2;
    public GameObject Cam3;
    public bool cam3;

    /// <summary>
    /// Level pickers for the three missions, plus the train picker. Update's LEVEL1, LEVEL2, LEVEL3
    /// and TRAIN branches each show one of them.
    /// </summary>
    public GameObject SelectLevel1;
    public GameObject SelectLevel2;
    public GameObject SelectLevel3;
    public GameObject SelectTrain;

    /// <summary>
    /// Carousel position, kept within 1 to 4 because TrainMenuPlus is hidden at 4 and
    /// TrainMenuMinus at 1. Update maps 1 to 4 onto Train1 to Train4.
    /// </summary>
    public int TainMenuNumber;
    /// <summary>
    /// Train confirmed by SelectTrain1 to SelectTrain4, from 1 to 4. TainMenuNumber, by contrast,
    /// is only the previewed one.
    /// </summary>
    public int SelectedTrain;
    public GameObject TrainMenuPlus;
    public GameObject TrainMenuMinus;
    public GameObject Train1;
    public GameObject Train2;
    public GameObject Train3;
    public GameObject Train4;
    /// <summary>
    /// Last carousel number Update applied. It starts at -1, which the carousel never reaches, so
    /// the first frame in scene 1 always sets up the train models and cameras.
    /// </summary>
    private int oldtrainnumber = -1;
    public GameObject loadingscreen;

    /// <summary>
    /// Set true when the pause, game-over, level-complete or loading panels come up, and by
    /// OnMainMenu. Set false on entering play, on the menu panel and on resume.
    /// </summary>
    public bool pause;

    /// <summary>
    /// Lock overlays. Start hides each one whose PlayerPrefs key has reached its level number, and
    /// LevelComplete or OnNextLevel hide them as levels are finished. TrainLock instead follows the
    /// carousel position and the Trainunlock key.
    /// </summary>
    public GameObject mission2Lock;
    public GameObject mission3Lock;
    public GameObject level2lock;
    public GameObject level3lock;
    public GameObject level5lock;
    public GameObject level6lock;
    public GameObject level8lock;
    public GameObject level9lock;
    public GameObject TrainLock;
     
    public float timeDelay;
    public bool mainMeeeeoow;
    /// <summary>
    /// Handshake with Update. OnMainMenu sets it before loading scene 0; when Update finds scene 0
    /// loaded with the flag set, it loads scene 1, enters MENU and clears the flag.
    /// </summary>
    public bool mainmenuuuu;

    /// <summary>
    /// Receives the fixed product id strings sent by the three purchase handlers.
    /// </summary>
    public InappPurchases inapp;
    /// <summary>
    /// Hidden by most Level handlers before their scene loads; Level2 and Level5 show it instead.
    /// </summary>
    public GameObject HornBtn;

    /// <summary>
    /// Read-only access to the instance assigned in Awake. It returns null if no GUIManager has
    /// woken yet.
    /// </summary>
    public static GUIManager Instance
    {
        get { return instance; }
    }

    void Awake()
    {
        // Assigned in Awake so it is set before any Start or Update in the scene runs, including
        // those of other scripts that call Instance.
        instance = this;
    }

    // Use this for initialization
    void Start()
    {
        // Keeps the device screen from dimming or locking for the whole session.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        timeDelay = 10;
        // The game view starts on the first camera, with the three bools matching that choice.
        Cam1.SetActive(true);
        cam1 = true;
        cam2 = false;
        cam3 = false;

        // The carousel opens on train 1, which is shown without a lock and has no previous entry,
        // so both TrainLock and the minus button are hidden.
        TainMenuNumber = 1;
        if (TainMenuNumber == 1)
        {
            TrainLock.SetActive(false);
            TrainMenuMinus.SetActive(false);
        }

        // Here a Trainunlock value of 1 or more hides the lock. TrainPlus and TrainMinus instead
        // show the lock on trains 2 to 4 unless the value is exactly 10.
        if (PlayerPrefs.GetInt("Trainunlock", 0) >= 1)
        {
            TrainLock.SetActive(false);
        }
        //Mission 1
        if (PlayerPrefs.GetInt("levellocked2", 0) >= 2)
        {
            // Each key holds its own level number once unlocked, so the test is whether the stored
            // value has reached that number. A missing key reads as 0 and keeps the lock. For
            // example, levellocked2 holding 2 gives 2 >= 2, which hides level2lock.
            level2lock.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levellocked3", 0) >= 3)
        {
            level3lock.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levellocked4", 0) >= 4)
        {
            // The fourth key opens mission 2 as a whole rather than a single level. levellocked7
            // does the same for mission 3 further down.
            mission2Lock.SetActive(false);
        }
        //Mission 2
        if (PlayerPrefs.GetInt("levellocked5", 0) >= 5)
        {
            level5lock.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levellocked6", 0) >= 6)
        {
            level6lock.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levellocked7", 0) >= 7)
        {
            mission3Lock.SetActive(false);
        }
        //Mission 3
        if (PlayerPrefs.GetInt("levellocked8", 0) >= 8)
        {
            level8lock.SetActive(false);
        }
        if (PlayerPrefs.GetInt("levellocked9", 0) >= 9)
        {
            level9lock.SetActive(false);

        }
    }

    public void RemoveAdds()
    {
        // Each purchase handler only forwards a fixed product id to inapp.Purchase; nothing in
        // this class changes state directly in response.
        inapp.Purchase("removeads");
    }
    public void unlocklevel()
    {
        inapp.Purchase("unlocklevels");
    }
    public void unlocktrains()
    {
        inapp.Purchase("unlocktrain");
    }

    public void Horn()
    {
        // Plays entry 5 of SoundManager's s1 array, so that array needs at least six entries.
        SoundManager.Instance.s1[5].Play();
    }

    public void OnHowToPlay()
    {
        // Only changes the state. On its next frame Update shows howToPlayObj and hides the rest.
        GameManager.Instance.mainstate = GameManager.MainStates.HOWTOPLAY;
    }

    public void OnMainMenu()
    {

        // Sets the flags first, then requests scene 0. Update completes the trip by loading scene
        // 1 and entering MENU, and its MENU branch sets pause back to false.
        mainMeeeeoow = true;
        pause = true;
        mainmenuuuu = true;
        Application.LoadLevel(0);
        // With every counter at 0 and every mission flag false, no unlock branch in LevelComplete
        // or OnNextLevel can match until a new level is picked.
        level1 = 0;
        level2 = 0;
        level3 = 0;
        MissionNumber1 = false;
        MissionNumber2 = false;
        MissionNumber3 = false;
        // Resets the carousel buttons to their train-1 look. TainMenuNumber itself is left as it
        // was; OnPlay resets it.
        TrainMenuPlus.SetActive(true);
        if (TainMenuNumber == 1)
        {
            TrainLock.SetActive(false);
            TrainMenuMinus.SetActive(false);
        }
        // In LOADING, Update shows only the loading screen until the scene 0 handshake switches
        // the state to MENU.
        GameManager.Instance.mainstate = GameManager.MainStates.LOADING;
    }

    public void OnShare()
    {


    }

    public void OnMoreApps()
    {

    }
	

    public void OnQuit()
    {
    }

    public void OnResume()
    {
        
        // Also reached from Update's Escape handling while paused. On the next frame Update's GAME
        // branch brings the HUD back, because PAUSE had hidden it.
        GameManager.Instance.mainstate = GameManager.MainStates.GAME;
        pause = false;
    }

    public void OnPause()
    {
        // Every ad request in this class is gated on removeads. A value of 0, which is also the
        // default when the key is absent, means ads are requested.
        if (PlayerPrefs.GetInt("removeads", 0) == 0)
        {
            AdsManager.Instance.ShowUnityHeyzappAddmobStartapp();
        }
        // Update's PAUSE branch then shows the pause panel, sets the volume of m1[0] to 0 and sets
        // pause.
        GameManager.Instance.mainstate = GameManager.MainStates.PAUSE;
    }

    public void TrainPlus()
    {

        // There is no bounds check here, because the plus button is hidden at 4. For example,
        // stepping from 3 makes the count 4: TrainLock shows unless Trainunlock is 10, plus hides
        // and minus shows. Update swaps the preview model on the next frame.
        TainMenuNumber++;
        // Unless Trainunlock is exactly 10, landing on trains 2 to 4 shows the lock overlay.
        if (PlayerPrefs.GetInt("Trainunlock", 0) != 10)
        {
            if (TainMenuNumber == 2 || TainMenuNumber == 3 || TainMenuNumber == 4)
            {
                TrainLock.SetActive(true);
            }
        }
        if (TainMenuNumber == 1)
        {
            TrainLock.SetActive(false);
        }
        if (TainMenuNumber == 4)
        {
            TrainMenuPlus.SetActive(false);
            TrainMenuMinus.SetActive(true);
        }
        if (TainMenuNumber == 2)
        {
            TrainMenuMinus.SetActive(true);
        }
        if (TainMenuNumber == 3)
        {
            TrainMenuMinus.SetActive(true);
        }

    }
    public void TrainMinus()
    {

        // Mirrors TrainPlus, and likewise has no bounds check because the minus button is hidden
        // at 1. Stepping down to 3 brings back the plus button hidden at 4. For example, stepping
        // from 2 makes the count 1, which shows plus and hides minus and the lock.
        TainMenuNumber--;
        if (PlayerPrefs.GetInt("Trainunlock", 0) != 10)
        {
            if (TainMenuNumber == 2 || TainMenuNumber == 3 || TainMenuNumber == 4)
            {
                TrainLock.SetActive(true);
            }
        }
        if (TainMenuNumber == 1)
        {
            TrainMenuPlus.SetActive(true);
            TrainMenuMinus.SetActive(false);
            TrainLock.SetActive(false);
        }
        if (TainMenuNumber == 3)
        {
            TrainMenuPlus.SetActive(true);
        }

    }

    public void menu()
    {
        // Because && binds tighter than ||, this reads as: ads not removed and either the levels
        // panel or the train picker currently visible. Only then is the rewarded video requested
        // before returning to MENU.
        if (PlayerPrefs.GetInt("removeads", 0) == 0 && levelsObj.activeSelf || PlayerPrefs.GetInt("removeads", 0) == 0 && SelectTrain.activeSelf)
        {
            print("level");
            AdsManager.Instance.ShowApLovinRewardedVideo();
        }
        GameManager.Instance.mainstate = GameManager.MainStates.MENU;
    }

    public void missioncancel()
    {
        // Returns to the train picker; Update shows SelectTrain on its next frame.
        GameManager.Instance.mainstate = GameManager.MainStates.TRAIN;
    }
    public void levelcancel()
    {
        // Returns to the mission list; Update shows levelsObj on its next frame.
        GameManager.Instance.mainstate = GameManager.MainStates.LEVELS;
    }

    public void Quit()
    {
        
        Application.Quit();
    }

    public void OnNoQuit()
    {
        // Closes the quit dialog by returning to MENU.
        GameManager.Instance.mainstate = GameManager.MainStates.MENU;
    }

    public void OnNextLevel()
    {

        // SceneManager.LoadScene finishes on a later frame, so the checks below still see the
        // current scene through Application.loadedLevel. That scene must be 2 for any unlock to
        // apply.
        SceneManager.LoadScene(1);
        GameManager.Instance.mainstate = GameManager.MainStates.LOADING;
        mainMeeeeoow = true;

        //Mission 1
        if (Application.loadedLevel == 2 && level1 == 1)
        {
            // level1 values 1 to 3 map to levellocked2 to levellocked4, level2 values 1 to 3 to
            // levellocked5 to levellocked7, and level3 values 1 and 2 to levellocked8 and
            // levellocked9. Each key receives its own number, which is what Start's >= tests
            // expect, and the overlay is hidden at once.
            PlayerPrefs.SetInt("levellocked2", 2);
            level2lock.SetActive(false);
        }
        if (Application.loadedLevel == 2 && level1 == 2)
        {
            PlayerPrefs.SetInt("levellocked3", 3);
            level3lock.SetActive(false);
        }
        if (Application.loadedLevel == 2 && level1 == 3)
        {
            PlayerPrefs.SetInt("levellocked4", 4);
            mission2Lock.SetActive(false);
        }
        //Mission 2
        if (Application.loadedLevel == 2 && level2 == 1)
        {
            PlayerPrefs.SetInt("levellocked5", 5);
            level5lock.SetActive(false);
        }
        if (Application.loadedLevel == 2 && level2 == 2)
        {
            PlayerPrefs.SetInt("levellocked6", 6);
            level6lock.SetActive(false);
        }
        if (Application.loadedLevel == 2 && level2 == 3)
        {
            PlayerPrefs.SetInt("levellocked7", 7);
            mission3Lock.SetActive(false);
        }
        //Mission 3
        if (Application.loadedLevel == 2 && level3 == 1)
        {
            PlayerPrefs.SetInt("levellocked8", 8);
            level8lock.SetActive(false);
        }
        if (Application.loadedLevel == 2 && level3 == 2)
        {
            PlayerPrefs.SetInt("levellocked9", 9);
            level9lock.SetActive(false);
        }

    }

    /// <summary>
    /// Requests an ad if ads are on, records the chosen train, and opens the mission list directly.
    /// It then switches cameras: the four colour-tagged menu cameras off and the one tagged Finish
    /// on. Each tag must match an object carrying a Camera; otherwise GetComponent is called on
    /// null and throws.
    /// </summary>
    public void SelectTrain1()
    {

        if (PlayerPrefs.GetInt("removeads", 0) == 0)
        {
            AdsManager.Instance.ShowInterstitial();
        }
            SelectedTrain = 1;
            // Because levelsObj is made active here, Update's LEVELS branch, which waits for
            // levelsObj to be hidden, does not fire for this change, so SelectTrain has to be
            // hidden by hand.
            levelsObj.SetActive(true);
            SelectTrain.SetActive(false);
            GameManager.Instance.mainstate = GameManager.MainStates.LEVELS;
            GameObject.FindGameObjectWithTag("Orangemenucam").GetComponent<Camera>().enabled = false;
            GameObject.FindGameObjectWithTag("Greenmenucam").GetComponent<Camera>().enabled = false;
            GameObject.FindGameObjectWithTag("Bluemenucam").GetComponent<Camera>().enabled = false;
            GameObject.FindGameObjectWithTag("Yellowmenucam").GetComponent<Camera>().enabled = false;
            GameObject.FindGameObjectWithTag("Finish").GetComponent<Camera>().enabled = true;
        
    }
    /// <summary>
    /// Same steps as SelectTrain1, with SelectedTrain set to 2.
    /// </summary>
    public void SelectTrain2()
    {

        if (PlayerPrefs.GetInt("removeads", 0) == 0)
        {
            AdsManager.Instance.ShowInterstitial();
        }
        SelectedTrain = 2;
        levelsObj.SetActive(true);
        SelectTrain.SetActive(false);
        GameManager.Instance.mainstate = GameManager.MainStates.LEVELS;
        GameManager.Instance.mainstate = GameManager.MainStates.LEVELS;
        GameObject.FindGameObjectWithTag("Orangemenucam").GetComponent<Camera>().enabled = false;
        GameObject.FindGameObjectWithTag("Greenmenucam").GetComponent<Camera>().enabled = false;
        GameObject.FindGameObjectWithTag("Bluemenucam").GetComponent<Camera>().enabled = false;
        GameObject.FindGameObjectWithTag("Yellowmenucam").GetComponent<Camera>().enabled = false;
        GameObject.FindGameObjectWithTag("Finish").GetComponent<Camera>().enabled = true;

    }
    /// <summary>
    /// Same steps as SelectTrain1, with SelectedTrain set to 3.
    /// </summary>
    public void SelectTrain3()
    {
        if (PlayerPrefs.GetInt("removeads", 0) == 0)
        {
            AdsManager.Instance.ShowInterstitial();
        }
        SelectedTrain = 3;
        levelsObj.SetActive(true);
        SelectTrain.SetActive(false);
        GameManager.Instance.mainstate = GameManager.MainStates.LEVELS;
        GameManager.Instance.mainstate = GameManager.MainStates.LEVELS;
        GameObject.FindGameObjectWithTag("Orangemenucam").GetComponent<Camera>().enabled = false;
        GameObject.FindGameObjectWithTag("Greenmenucam").GetComponent<Camera>().enabled = false;
        GameObject.FindGameObjectWithTag("Bluemenucam").GetComponent<Camera>().enabled = false;
        GameObject.FindGameObjectWithTag("Yellowmenucam").GetComponent<Camera>().enabled = false;
        GameObject.FindGameObjectWithTag("Finish").GetComponent<Camera>().enabled = true;
    }

    /// <summary>
    /// Same steps as SelectTrain1, with SelectedTrain set to 4.
    /// </summary>
    public void SelectTrain4()
    {

        if (PlayerPrefs.GetInt("removeads", 0) == 0)
        {
            AdsManager.Instance.ShowInterstitial();
        }
        SelectedTrain = 4;
        levelsObj.SetActive(true);
        SelectTrain.SetActive(false);
        GameManager.Instance.mainstate = GameManager.MainStates.LEVELS;
        GameManager.Instance.mainstate = GameManager.MainStates.LEVELS;
        GameObject.FindGameObjectWithTag("Orangemenucam").GetComponent<Camera>().enabled = false;
        GameObject.FindGameObjectWithTag("Greenmenucam").GetComponent<Camera>().enabled = false;
        GameObject.FindGameObjectWithTag("Bluemenucam").GetComponent<Camera>().enabled = false;
        GameObject.FindGameObjectWithTag("Yellowmenucam").GetComponent<Camera>().enabled = false;
        GameObject.FindGameObjectWithTag("Finish").GetComponent<Camera>().enabled = true;
    }

    /// <summary>
    /// Opens mission 1's level picker; mission2 and mission3 do the same for their own pickers.
    /// Update's LEVEL1 to LEVEL3 branches test levelsObj rather than their own picker, so with
    /// levelsObj hidden they re-run every frame and keep the picker shown.
    /// </summary>
    public void mission1()
    {
        GameManager.Instance.mainstate = GameManager.MainStates.LEVEL1;
        SelectLevel1.SetActive(true);
        levelsObj.SetActive(false);
    }
    public void mission2()
    {
        GameManager.Instance.mainstate = GameManager.MainStates.LEVEL2;
        SelectLevel2.SetActive(true);
        levelsObj.SetActive(false);
    }
    public void mission3()
    {
        GameManager.Instance.mainstate = GameManager.MainStates.LEVEL3;
        SelectLevel3.SetActive(true);
        levelsObj.SetActive(false);
    }

    public void OnPlay()
    {
        // Enters the train picker at train 1 and enables the orange menu camera directly. Update
        // redraws the carousel only when the number differs from the last one it applied, so
        // returning at 1 after leaving at 1 triggers no redraw there.
        GameManager.Instance.mainstate = GameManager.MainStates.TRAIN;
        TainMenuNumber = 1;
        if (TainMenuNumber == 1)
        {
            TrainLock.SetActive(false);
            TrainMenuMinus.SetActive(false);
        }
        GameObject.FindGameObjectWithTag("Orangemenucam").GetComponent<Camera>().enabled = true;
    }

    public void OnRestart()
    {
        // Reloads the active scene by its build index; Single mode replaces every open scene. The
        // state returns to GAME at once, so the HUD appears on Update's next run.
        int scene = SceneManager.GetActiveScene().buildIndex;
        SceneManager.LoadScene(scene, LoadSceneMode.Single);

            GameManager.Instance.mainstate = GameManager.MainStates.GAME;
            pause = false;
        
    }

    public void StartLevel()
    {
        // Switches to GAME. Update then shows the HUD, plays s1[1] and sets the volume of m1[0] to
        // 0.
        GameManager.Instance.mainstate = GameManager.MainStates.GAME;
    }

    public void LevelComplete()
    {
        mainMeeeeoow = true;
        // Runs in this order: an ad unless removed, then the unlocks, which apply only while scene
        // 2 is loaded, then the state change.
        if (PlayerPrefs.GetInt("removeads", 0) == 0)
        {
            AdsManager.Instance.ShowUnityAdmobApplovinStartapp();
        }
        //Mission 1
        if (Application.loadedLevel == 2 && level1 == 1)
        {
            // Each branch writes the next key with its own number and hides that overlay
            // immediately, using the same mapping as OnNextLevel. For example, finishing Level8
            // leaves level3 at 2, so this stores 9 under levellocked9 and hides level9lock.
            PlayerPrefs.SetInt("levellocked2", 2);
            level2lock.SetActive(false);
        }
        if (Application.loadedLevel == 2 && level1 == 2)
        {
            PlayerPrefs.SetInt("levellocked3", 3);
            level3lock.SetActive(false);
        }
        if (Application.loadedLevel == 2 && level1 == 3)
        {
            PlayerPrefs.SetInt("levellocked4", 4);
            mission2Lock.SetActive(false);
        }
        //Mission 2
        if (Application.loadedLevel == 2 && level2 == 1)
        {
            PlayerPrefs.SetInt("levellocked5", 5);
            level5lock.SetActive(false);
        }
        if (Application.loadedLevel == 2 && level2 == 2)
        {
            PlayerPrefs.SetInt("levellocked6", 6);
            level6lock.SetActive(false);
        }
        if (Application.loadedLevel == 2 && level2 == 3)
        {
            PlayerPrefs.SetInt("levellocked7", 7);
            mission3Lock.SetActive(false);
        }
        //Mission 3
        if (Application.loadedLevel == 2 && level3 == 1)
        {
            PlayerPrefs.SetInt("levellocked8", 8);
            level8lock.SetActive(false);
        }
        if (Application.loadedLevel == 2 && level3 == 2)
        {
            PlayerPrefs.SetInt("levellocked9", 9);
            level9lock.SetActive(false);
        }

        // On its next frame Update shows the completion panel and sets the volume of m1[0] to 0.
        // pause is set here as well as there.
        GameManager.Instance.mainstate = GameManager.MainStates.LEVELCOMPLETE;
        pause = true;
    }

    public void GameOver()
    {
        if (PlayerPrefs.GetInt("removeads", 0) == 0)
        {
            // Same pattern as LevelComplete, without unlocks: an ad unless removed, then GAMEOVER,
            // which Update turns into the game-over panel.
            AdsManager.Instance.ShowHeyzappAddmobUnityStartapp();
        }
        GameManager.Instance.mainstate = GameManager.MainStates.GAMEOVER;
        pause = true;
    }

    /// <summary>
    /// Each Level handler follows the same steps: an optional ad, record the mission flag and
    /// position, enter LOADING, show the loading screen, hide the picker, adjust cameras and the
    /// horn button, then load the scene named Level1. All nine load that same scene, so only the
    /// values set here tell them apart.
    /// </summary>
    public void Level1()
    {
        if (PlayerPrefs.GetInt("removeads", 0) == 0)
        {
            AdsManager.Instance.ShowInterstitial();
        }
        MissionNumber1 = true;
        level1 = 1;
        GameManager.Instance.mainstate = GameManager.MainStates.LOADING;
        loadingscreen.SetActive(true);
        SelectLevel1.SetActive(false);
        Cam1.SetActive(false);
        Cam2.SetActive(false);
        Cam3.SetActive(false);
        HornBtn.SetActive(false);
        SceneManager.LoadScene("Level1");
    }
	
	/// <summary>
	/// Second level of mission 1. Unlike Level1, it turns Cam1 and HornBtn on rather than off and
	/// leaves Cam2 and Cam3 untouched.
	/// </summary>
	public void Level2()
    {
        if (PlayerPrefs.GetInt("removeads", 0) == 0)
        {
            AdsManager.Instance.ShowInterstitial();
        }
        MissionNumber1 = true;
        level1 = 2;
        GameManager.Instance.mainstate = GameManager.MainStates.LOADING;
        loadingscreen.SetActive(true);
        SelectLevel1.SetActive(false);
        Cam1.SetActive(true);
        HornBtn.SetActive(true);
        SceneManager.LoadScene("Level1");
    }

    public void Rateus()
    {
        // Rateus, Add2 and Add1 each hand a fixed external page to Application.OpenURL; they
        // change no state.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.trainsim");
    }
    public void Add2()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.carstunt");
    }
    public void Add1()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.bikestunt");
    }

    /// <summary>
    /// level1 = 3 makes completion write levellocked4, which opens mission 2. LoadScene comes
    /// before the camera changes here, but since the load finishes on a later frame, those
    /// SetActive calls still act on the current objects.
    /// </summary>
    public void Level3()
    {
        if (PlayerPrefs.GetInt("removeads", 0) == 0)
        {
            AdsManager.Instance.ShowInterstitial();
        }
        MissionNumber1 = true;
        level1 = 3;
        GameManager.Instance.mainstate = GameManager.MainStates.LOADING;
        loadingscreen.SetActive(true);
        SelectLevel1.SetActive(false);
        SceneManager.LoadScene("Level1");
        Cam1.SetActive(false);
        Cam2.SetActive(false);
        Cam3.SetActive(false);
        HornBtn.SetActive(false);
    }
	
	/// <summary>
	/// First level of mission 2. Clearing level1 stops LevelComplete, whose unlock checks are
	/// independent ifs, from also matching a mission 1 branch left over from an earlier pick.
	/// </summary>
	public void Level4()
    {
        if (PlayerPrefs.GetInt("removeads", 0) == 0)
        {
            AdsManager.Instance.ShowInterstitial();
        }
        //LEVEL 2
        MissionNumber1 = false;
        MissionNumber2 = true;
        level2 = 1;
        level1 = 0;
        GameManager.Instance.mainstate = GameManager.MainStates.LOADING;
        loadingscreen.SetActive(true);
        SelectLevel2.SetActive(false);
        SceneManager.LoadScene("Level1");
        Cam1.SetActive(false);
        Cam2.SetActive(false);
        Cam3.SetActive(false);
        HornBtn.SetActive(false);
    }
	
	/// <summary>
	/// level2 = 2 makes completion write levellocked6. As in Level2, Cam1 and the horn button are
	/// turned on.
	/// </summary>
	public void Level5()
    {
        if (PlayerPrefs.GetInt("removeads", 0) == 0)
        {
            AdsManager.Instance.ShowInterstitial();
        }
        //LEVEL 2
        MissionNumber2 = true;
        level2 = 2;
        GameManager.Instance.mainstate = GameManager.MainStates.LOADING;
        loadingscreen.SetActive(true);
        SelectLevel2.SetActive(false);
        Cam1.SetActive(true);
        HornBtn.SetActive(true);
        SceneManager.LoadScene("Level1");
    }
	
	/// <summary>
	/// level2 = 3 makes completion write levellocked7 and hide mission3Lock.
	/// </summary>
	public void Level6()
    {
        if (PlayerPrefs.GetInt("removeads", 0) == 0)
        {
            AdsManager.Instance.ShowInterstitial();
        }
        //LEVEL 2
        MissionNumber2 = true;
        level2 = 3;
        GameManager.Instance.mainstate = GameManager.MainStates.LOADING;
        loadingscreen.SetActive(true);
        SelectLevel2.SetActive(false);
        SceneManager.LoadScene("Level1");
        Cam1.SetActive(false);
        Cam2.SetActive(false);
        Cam3.SetActive(false);
        HornBtn.SetActive(false);
    }

    /// <summary>
    /// First level of mission 3. It clears both earlier counters and mission flags so completion
    /// can only write levellocked8.
    /// </summary>
    public void Level7()
    {
        if (PlayerPrefs.GetInt("removeads", 0) == 0)
        {
            AdsManager.Instance.ShowInterstitial();
        }
        MissionNumber3 = true;
        MissionNumber1 = false;
        MissionNumber2 = false;
        level1 = 0;
        level2 = 0;
        level3 = 1;
        GameManager.Instance.mainstate = GameManager.MainStates.LOADING;
        loadingscreen.SetActive(true);
        SelectLevel3.SetActive(false);
        SceneManager.LoadScene("Level1");
        Cam1.SetActive(false);
        Cam2.SetActive(false);
        Cam3.SetActive(false);
        HornBtn.SetActive(false);
    }

    /// <summary>
    /// level3 = 2 makes completion write levellocked9. Cam1 is switched on, the other two cameras
    /// and the horn button off.
    /// </summary>
    public void Level8()
    {
        if (PlayerPrefs.GetInt("removeads", 0) == 0)
        {
            AdsManager.Instance.ShowInterstitial();
        }
        MissionNumber3 = true;
        level3 = 2;
        GameManager.Instance.mainstate = GameManager.MainStates.LOADING;
        loadingscreen.SetActive(true);
        SelectLevel3.SetActive(false);
        SceneManager.LoadScene("Level1");
        Cam1.SetActive(true);
        Cam2.SetActive(false);
        Cam3.SetActive(false);
        HornBtn.SetActive(false);
    }

    /// <summary>
    /// level3 = 3 has no branch in LevelComplete or OnNextLevel, so finishing this level writes no
    /// key. It is the only Level handler that requests no ad.
    /// </summary>
    public void Level9()
    {
        MissionNumber3 = true;
        level3 = 3;
        GameManager.Instance.mainstate = GameManager.MainStates.LOADING;
        loadingscreen.SetActive(true);
        SelectLevel3.SetActive(false);
        SceneManager.LoadScene("Level1");
        Cam1.SetActive(false);
        Cam2.SetActive(false);
        Cam3.SetActive(false);
        HornBtn.SetActive(false);
    }
    /// <summary>
    /// camera1 to camera3 leave exactly one of Cam1 to Cam3 active and set the matching bool true
    /// and the other two false.
    /// </summary>
    public void camera1()
    {
        cam1 = true;
        cam2 = false;
        cam3 = false;
        Cam1.SetActive(true);
        Cam2.SetActive(false);
        Cam3.SetActive(false);
    }
    public void camera2()
    {
        cam1 = false;
        cam2 = true;
        cam3 = false;
        Cam1.SetActive(false);
        Cam2.SetActive(true);
        Cam3.SetActive(false);
    }
    public void camera3()
    {
        cam1 = false;
        cam2 = false;
        cam3 = true;
        Cam1.SetActive(false);
        Cam2.SetActive(false);
        Cam3.SetActive(true);
    }
    // Update is called once per frame
    void Update()
    {
        // Second half of the OnMainMenu handshake. The flag is cleared here because scene 1 only
        // loads on a later frame; without clearing, every frame spent in scene 0 would request the
        // load again.
        if (Application.loadedLevel == 0 && Instance.mainmenuuuu)
        {
            Application.LoadLevel(1);
            GameManager.Instance.mainstate = GameManager.MainStates.MENU;
            Instance.mainmenuuuu = false;
            loadingscreen.SetActive(false);
        }
        // Carousel preview, active only in scene 1. Each branch runs only when TainMenuNumber
        // differs from oldtrainnumber, so the tag lookups happen once per change. For example,
        // TrainPlus from 1 to 2 makes the next frame show Train2, enable the Greenmenucam camera,
        // disable the other four cameras and store 2.
        if (Application.loadedLevel == 1)
        {
            
            if (TainMenuNumber == 1)
            {
                if (TainMenuNumber != oldtrainnumber)
                {
                    Train1.SetActive(true);
                    Train2.SetActive(false);
                    Train3.SetActive(false);
                    Train4.SetActive(false);
                    GameObject.FindGameObjectWithTag("Orangemenucam").GetComponent<Camera>().enabled = true;
                    GameObject.FindGameObjectWithTag("Greenmenucam").GetComponent<Camera>().enabled = false;
                    GameObject.FindGameObjectWithTag("Bluemenucam").GetComponent<Camera>().enabled = false;
                    GameObject.FindGameObjectWithTag("Yellowmenucam").GetComponent<Camera>().enabled = false;
                    GameObject.FindGameObjectWithTag("Finish").GetComponent<Camera>().enabled = false;
                    oldtrainnumber = TainMenuNumber;
                }
            }
            if (TainMenuNumber == 2)
            {
                if (TainMenuNumber != oldtrainnumber)
                {
                    Train1.SetActive(false);
                    Train2.SetActive(true);
                    Train3.SetActive(false);
                    Train4.SetActive(false);
                    GameObject.FindGameObjectWithTag("Orangemenucam").GetComponent<Camera>().enabled = false;
                    GameObject.FindGameObjectWithTag("Greenmenucam").GetComponent<Camera>().enabled = true;
                    GameObject.FindGameObjectWithTag("Bluemenucam").GetComponent<Camera>().enabled = false;
                    GameObject.FindGameObjectWithTag("Yellowmenucam").GetComponent<Camera>().enabled = false;
                    GameObject.FindGameObjectWithTag("Finish").GetComponent<Camera>().enabled = false;
                    oldtrainnumber = TainMenuNumber;
                }
            }
            if (TainMenuNumber == 3)
            {
                if (TainMenuNumber != oldtrainnumber)
                {
                    Train1.SetActive(false);
                    Train2.SetActive(false);
                    Train3.SetActive(true);
                    Train4.SetActive(false);
                    GameObject.FindGameObjectWithTag("Orangemenucam").GetComponent<Camera>().enabled = false;
                    GameObject.FindGameObjectWithTag("Greenmenucam").GetComponent<Camera>().enabled = false;
                    GameObject.FindGameObjectWithTag("Bluemenucam").GetComponent<Camera>().enabled = true;
                    GameObject.FindGameObjectWithTag("Yellowmenucam").GetComponent<Camera>().enabled = false;
                    GameObject.FindGameObjectWithTag("Finish").GetComponent<Camera>().enabled = false;
                    oldtrainnumber = TainMenuNumber;
                    
                }
            }
            if (TainMenuNumber == 4)
            {
                if (TainMenuNumber != oldtrainnumber)
                {
                    Train1.SetActive(false);
                    Train2.SetActive(false);
                    Train3.SetActive(false);
                    Train4.SetActive(true);
                    GameObject.FindGameObjectWithTag("Orangemenucam").GetComponent<Camera>().enabled = false;
                    GameObject.FindGameObjectWithTag("Greenmenucam").GetComponent<Camera>().enabled = false;
                    GameObject.FindGameObjectWithTag("Bluemenucam").GetComponent<Camera>().enabled = false;
                    GameObject.FindGameObjectWithTag("Yellowmenucam").GetComponent<Camera>().enabled = true;
                    GameObject.FindGameObjectWithTag("Finish").GetComponent<Camera>().enabled = false;
                  
                    oldtrainnumber = TainMenuNumber;
                }
            }
        }
        // Escape is one else-if chain, so a press moves exactly one step; separate ifs would let
        // MENU go to QUIT and straight back to MENU in the same frame. MENU goes to QUIT, with an
        // ad unless removed. QUIT, LEVELS, HOWTOPLAY and TRAIN go to MENU; PAUSE and GAME toggle;
        // the mission pickers go to LEVELS. Other states ignore Escape.
        if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.MENU)//main mene quit
        {
            if (PlayerPrefs.GetInt("removeads", 0) == 0)
            {
                AdsManager.Instance.ShowStartappSplashApplovin();
            }
            GameManager.Instance.mainstate = GameManager.MainStates.QUIT;
        }
        else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.QUIT)//quit
        {

            GameManager.Instance.mainstate = GameManager.MainStates.MENU;
        }
        else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.PAUSE)//pause
        {
            // OnResume sets GAME again and clears pause, so the assignment just before it has no
            // extra effect on the state.
            GameManager.Instance.mainstate = GameManager.MainStates.GAME;
            OnResume();
        }
        else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.GAME)
        {
            // OnPause requests an ad unless removed, then sets PAUSE again.
            GameManager.Instance.mainstate = GameManager.MainStates.PAUSE;
            OnPause();
        }

        else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.LEVELS)
        {
            GameManager.Instance.mainstate = GameManager.MainStates.MENU;
        }
        else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.HOWTOPLAY)
        {
            GameManager.Instance.mainstate = GameManager.MainStates.MENU;
        }

        else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.LEVEL1)
        {
            GameManager.Instance.mainstate = GameManager.MainStates.LEVELS;
        }
        else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.LEVEL2)
        {
            GameManager.Instance.mainstate = GameManager.MainStates.LEVELS;
        }
        else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.LEVEL3)
        {
            GameManager.Instance.mainstate = GameManager.MainStates.LEVELS;
            
        }

        else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.TRAIN)
        {
            GameManager.Instance.mainstate = GameManager.MainStates.MENU;
        }


        // Panel sync. Each branch fires when the state wants a panel that is not yet visible,
        // turns that panel on and the others off, and sets volume and pause. Branches that test
        // their own panel therefore run once per state change. Entering play also plays s1[1],
        // sets m1[0]'s volume to 0 and hides the loading screen left up by a Level handler.
        if (GameManager.Instance.mainstate == GameManager.MainStates.GAME && !gameHUDObj.activeSelf)
        {
            gameHUDObj.SetActive(true);
            mainMenuObj.SetActive(false);
            levelsObj.SetActive(false);
            pauseObj.SetActive(false);
            gameOverObj.SetActive(false);
            levelCompleteObj.SetActive(false);
            howToPlayObj.SetActive(false);
            quitObj.SetActive(false);
            SelectLevel1.SetActive(false);
            SelectLevel2.SetActive(false);
            SelectLevel3.SetActive(false);
            SelectTrain.SetActive(false);
            SoundManager.Instance.s1[1].Play();
            SoundManager.Instance.m1[0].volume = 0f;
            loadingscreen.SetActive(false);
            pause = false;
        }
        else if (GameManager.Instance.mainstate == GameManager.MainStates.MENU && !mainMenuObj.activeSelf)
        {
            gameHUDObj.SetActive(false);
            mainMenuObj.SetActive(true);
            levelsObj.SetActive(false);
            pauseObj.SetActive(false);
            gameOverObj.SetActive(false);
            levelCompleteObj.SetActive(false);
            howToPlayObj.SetActive(false);
            quitObj.SetActive(false);
            SelectLevel1.SetActive(false);
            SelectLevel2.SetActive(false);
            SelectLevel3.SetActive(false);
            SelectTrain.SetActive(false);
            pause = false;
            SoundManager.Instance.m1[0].volume = 1f;
            // The MENU branch checks that the Finish-tagged object exists before using it. The
            // LEVELS, TRAIN and QUIT branches use it without that check, so it must exist whenever
            // those states are entered.
            if (GameObject.FindGameObjectWithTag("Finish") != null)
            {
                GameObject.FindGameObjectWithTag("Finish").GetComponent<Camera>().enabled = true;
            }
        }

        else if (GameManager.Instance.mainstate == GameManager.MainStates.LEVELS && !levelsObj.activeSelf)
        {
            gameHUDObj.SetActive(false);
            mainMenuObj.SetActive(false);
            levelsObj.SetActive(true);
            pauseObj.SetActive(false);
            gameOverObj.SetActive(false);
            levelCompleteObj.SetActive(false);
            howToPlayObj.SetActive(false);
            quitObj.SetActive(false);
            SelectLevel1.SetActive(false);
            SelectLevel2.SetActive(false);
            SelectLevel3.SetActive(false);
            SelectTrain.SetActive(false);
            SoundManager.Instance.m1[0].volume = 1f;
            GameObject.FindGameObjectWithTag("Finish").GetComponent<Camera>().enabled = true;

        }
        else if (GameManager.Instance.mainstate == GameManager.MainStates.LEVEL1 && !levelsObj.activeSelf)
        {

            // LEVEL1, LEVEL2, LEVEL3 and TRAIN test levelsObj, which they keep hidden, so while in
            // these states the branch re-runs every frame and keeps its picker shown.
            gameHUDObj.SetActive(false);
            mainMenuObj.SetActive(false);
            levelsObj.SetActive(false);
            pauseObj.SetActive(false);
            gameOverObj.SetActive(false);
            levelCompleteObj.SetActive(false);
            howToPlayObj.SetActive(false);
            quitObj.SetActive(false);
            SelectLevel1.SetActive(true);
            SelectLevel2.SetActive(false);
            SelectLevel3.SetActive(false);
            SelectTrain.SetActive(false);
            SoundManager.Instance.m1[0].volume = 1f;

        }
        else if (GameManager.Instance.mainstate == GameManager.MainStates.LEVEL2 && !levelsObj.activeSelf)
        {
            gameHUDObj.SetActive(false);
            mainMenuObj.SetActive(false);
            levelsObj.SetActive(false);
            pauseObj.SetActive(false);
            gameOverObj.SetActive(false);
            levelCompleteObj.SetActive(false);
            howToPlayObj.SetActive(false);
            quitObj.SetActive(false);
            SelectLevel1.SetActive(false);
            SelectLevel2.SetActive(true);
            SelectLevel3.SetActive(false);
            SelectTrain.SetActive(false);
            SoundManager.Instance.m1[0].volume = 1f;
        }
        else if (GameManager.Instance.mainstate == GameManager.MainStates.LEVEL3 && !levelsObj.activeSelf)
        {
            gameHUDObj.SetActive(false);
            mainMenuObj.SetActive(false);
            levelsObj.SetActive(false);
            pauseObj.SetActive(false);
            gameOverObj.SetActive(false);
            levelCompleteObj.SetActive(false);
            howToPlayObj.SetActive(false);
            quitObj.SetActive(false);
            SelectLevel1.SetActive(false);
            SelectLevel2.SetActive(false);
            SelectLevel3.SetActive(true);
            SelectTrain.SetActive(false);
            SoundManager.Instance.m1[0].volume = 1f;
        }
        else if (GameManager.Instance.mainstate == GameManager.MainStates.TRAIN && !levelsObj.activeSelf)
        {
            gameHUDObj.SetActive(false);
            mainMenuObj.SetActive(false);
            levelsObj.SetActive(false);
            pauseObj.SetActive(false);
            gameOverObj.SetActive(false);
            levelCompleteObj.SetActive(false);
            howToPlayObj.SetActive(false);
            quitObj.SetActive(false);
            SelectLevel1.SetActive(false);
            SelectLevel2.SetActive(false);
            SelectLevel3.SetActive(false);
            SelectTrain.SetActive(true);
            SoundManager.Instance.m1[0].volume = 1f;
            // The Finish-tagged camera is turned off while the train picker is up, leaving the
            // colour menu cameras that the carousel manages.
            GameObject.FindGameObjectWithTag("Finish").GetComponent<Camera>().enabled = false;
        }
        else if (GameManager.Instance.mainstate == GameManager.MainStates.PAUSE && !pauseObj.activeSelf)
        {
            gameHUDObj.SetActive(false);
            mainMenuObj.SetActive(false);
            levelsObj.SetActive(false);
            pauseObj.SetActive(true);
            gameOverObj.SetActive(false);
            levelCompleteObj.SetActive(false);
            howToPlayObj.SetActive(false);
            quitObj.SetActive(false);
            SelectLevel1.SetActive(false);
            SelectLevel2.SetActive(false);
            SelectLevel3.SetActive(false);
            SelectTrain.SetActive(false);
            SoundManager.Instance.m1[0].volume = 0f;
            // PAUSE, GAMEOVER and LEVELCOMPLETE all set m1[0]'s volume to 0 and set pause. The
            // menu-side panels set the volume back to 1.
            pause = true;
        }

        else if (GameManager.Instance.mainstate == GameManager.MainStates.GAMEOVER && !gameOverObj.activeSelf)
        {
            gameHUDObj.SetActive(false);
            mainMenuObj.SetActive(false);
            levelsObj.SetActive(false);
            pauseObj.SetActive(false);
            gameOverObj.SetActive(true);
            levelCompleteObj.SetActive(false);
            howToPlayObj.SetActive(false);
            quitObj.SetActive(false);
            SelectLevel1.SetActive(false);
            SelectLevel2.SetActive(false);
            SelectLevel3.SetActive(false);
            SelectTrain.SetActive(false);
            SoundManager.Instance.m1[0].volume = 0f;
            pause = true;
        }

        else if (GameManager.Instance.mainstate == GameManager.MainStates.LEVELCOMPLETE && !levelCompleteObj.activeSelf)
        {
            gameHUDObj.SetActive(false);
            mainMenuObj.SetActive(false);
            levelsObj.SetActive(false);
            pauseObj.SetActive(false);
            gameOverObj.SetActive(false);
            levelCompleteObj.SetActive(true);
            howToPlayObj.SetActive(false);
            quitObj.SetActive(false);
            SelectLevel1.SetActive(false);
            SelectLevel2.SetActive(false);
            SelectLevel3.SetActive(false);
            SelectTrain.SetActive(false);
            SoundManager.Instance.m1[0].volume = 0f;
            pause = true;
        }

        else if (GameManager.Instance.mainstate == GameManager.MainStates.HOWTOPLAY && !howToPlayObj.activeSelf)
        {
            gameHUDObj.SetActive(false);
            mainMenuObj.SetActive(false);
            levelsObj.SetActive(false);
            pauseObj.SetActive(false);
            gameOverObj.SetActive(false);
            levelCompleteObj.SetActive(false);
            howToPlayObj.SetActive(true);
            quitObj.SetActive(false);
            SelectLevel1.SetActive(false);
            SelectLevel2.SetActive(false);
            SelectLevel3.SetActive(false);
            SelectTrain.SetActive(false);
            SoundManager.Instance.m1[0].volume = 1f;

        }
        else if (GameManager.Instance.mainstate == GameManager.MainStates.QUIT && !quitObj.activeSelf)
        {
            gameHUDObj.SetActive(false);
            mainMenuObj.SetActive(false);
            levelsObj.SetActive(false);
            pauseObj.SetActive(false);
            gameOverObj.SetActive(false);
            levelCompleteObj.SetActive(false);
            howToPlayObj.SetActive(false);
            quitObj.SetActive(true);
            SelectLevel1.SetActive(false);
            SelectLevel2.SetActive(false);
            SelectLevel3.SetActive(false);
            SelectTrain.SetActive(false);
            SoundManager.Instance.m1[0].volume = 1f;
            GameObject.FindGameObjectWithTag("Finish").GetComponent<Camera>().enabled = true;

        }
        else if (GameManager.Instance.mainstate == GameManager.MainStates.LOADING && !quitObj.activeSelf)
        {
            // LOADING tests quitObj, which it hides, so this branch also re-runs every frame until
            // the state changes. It leaves only the loading screen visible.
            gameHUDObj.SetActive(false);
            mainMenuObj.SetActive(false);
            levelsObj.SetActive(false);
            pauseObj.SetActive(false);
            gameOverObj.SetActive(false);
            levelCompleteObj.SetActive(false);
            howToPlayObj.SetActive(false);
            quitObj.SetActive(false);
            SelectLevel1.SetActive(false);
            SelectLevel2.SetActive(false);
            SelectLevel3.SetActive(false);
            SelectTrain.SetActive(false);
            loadingscreen.SetActive(true);
            SoundManager.Instance.m1[0].volume = 1f;
            pause = true;

        }


    }



}
