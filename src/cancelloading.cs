/*
 * Consumes GUIManager's mainMeeeeoow flag once on scene start to choose GameManager's state after
 * loading. The choice depends on which mission flag is set, whether that mission's level value
 * equals 3, and whether scene index 1 is loaded. The loading screen is hidden whenever a level
 * state is picked.
 */
using UnityEngine;

public class cancelloading : MonoBehaviour {
	

	
	// Use this for initialization
	void Start () {
	


		if (GUIManager.Instance.mainMeeeeoow)
		{
			if (Application.loadedLevel == 1 && GUIManager.Instance.mainmenuuuu == true)
			{
				GameManager.Instance.mainstate = GameManager.MainStates.MENU;
				GUIManager.Instance.mainmenuuuu = false;
			}
				else if (GUIManager.Instance.MissionNumber1 == true && Application.loadedLevel == 1 && GUIManager.Instance.level1 != 3) {
					GameManager.Instance.mainstate = GameManager.MainStates.LEVEL1;
					GUIManager.Instance.loadingscreen.SetActive(false);
				}
				else if (GUIManager.Instance.MissionNumber1 == true && GUIManager.Instance.level1 == 3) {
					GameManager.Instance.mainstate = GameManager.MainStates.LEVEL2;
					GUIManager.Instance.loadingscreen.SetActive(false);
				}
				else if (GUIManager.Instance.MissionNumber2 == true && Application.loadedLevel == 1 && GUIManager.Instance.level2 != 3) {
					GameManager.Instance.mainstate = GameManager.MainStates.LEVEL2;
					GUIManager.Instance.loadingscreen.SetActive(false);
				}
				else if (GUIManager.Instance.MissionNumber2 == true && GUIManager.Instance.level2 == 3 && Application.loadedLevel == 1) {
					GameManager.Instance.mainstate = GameManager.MainStates.LEVEL3;
					GUIManager.Instance.loadingscreen.SetActive(false);
				}
				// This is a separate if, not part of the else chain above. The mission 3 checks
				// therefore still run after an earlier branch has set a state, and they can
				// overwrite it.
				if (GUIManager.Instance.MissionNumber3 == true && Application.loadedLevel == 1 && GUIManager.Instance.level3 != 3) {
					GameManager.Instance.mainstate = GameManager.MainStates.LEVEL3;
					GUIManager.Instance.loadingscreen.SetActive(false);
				}
				if (GUIManager.Instance.MissionNumber3 == true && GUIManager.Instance.level3 == 3 && Application.loadedLevel == 1) {
					GameManager.Instance.mainstate = GameManager.MainStates.MENU;
					GUIManager.Instance.loadingscreen.SetActive(false);
				}



			// Clearing the flag makes the selection run once per setting of it. If the flag is
			// false at start, nothing changes.
			GUIManager.Instance.mainMeeeeoow = false;
		}
	}
}
