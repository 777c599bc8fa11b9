/*
 * Counts frame time and, once it passes TimeOfChange, shows two buttons that both load the Title
 * scene.
 */
using UnityEngine;


public class ToTitleGUI : MonoBehaviour
{

	float time = 0;
	public float TimeOfChange;
	bool TimeFlag = false;
	public GUIText targetGuiText;
	
	void Start()
	{

	}
	void Update()
	{
		time += Time.deltaTime;
		if (time > TimeOfChange) {
			// The flag is never cleared, so the buttons stay once shown.
			TimeFlag = true;
		}
		if(Input.GetButtonDown("Fire1")){
			Debug.Log("x" + Input.mousePosition.x);
			Debug.Log("y" + Input.mousePosition.y);
		}
	}
	void OnGUI() {
		if (TimeFlag) {
			// On a 1920-wide screen the buttons start at x=460 and x=1260.
			if (GUI.Button(new Rect(Screen.width / 2 - 300 - 200, Screen.height / 2 +200, 200, 30), "Back to the title")) {
				Application.LoadLevel ("Title");
			}
			if (GUI.Button(new Rect(Screen.width / 2 +300, Screen.height / 2 +200, 200, 30), "Back to the title")) {
				Application.LoadLevel ("Title");
			}
		}

	}
}
