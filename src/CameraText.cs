/*
 * Hides the cursor when the scene starts and draws two footer labels along the bottom edge of the
 * screen.
 */
using UnityEngine;

public class CameraText : MonoBehaviour {
	

	
	
	void Start () {

		
		
		Cursor.visible = false;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}

	
	
		void OnGUI()
		{
			
			//footer
		GUI.Label( new Rect(  8, Screen.height-20,   Screen.width-4, 20), "Demo Pack - Developed by Jane Doe");
		
			// This 200-pixel box sits flush with the right edge, inside the left label's width.
			GUI.Label( new Rect( Screen.width-200, Screen.height-20, 200, 20), "Sample Studio ©");

		
			}
	
		

}
