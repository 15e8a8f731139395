/*
 * Runs the in-game quit confirmation from the static isQuit flag. While the flag is set, time is
 * held at 0 and PauseG hides its pause button. Yes quits, and No clears the flag so the next
 * Update sets timeScale back to 1.
 */
using UnityEngine;

public class InExitGameGUI : MonoBehaviour {
	public GUIStyle Quit;
	public Rect QuitR;
	public GUIStyle yes;
	public Rect yesR;
	public GUIStyle no;
	public Rect noR;
	public GUIStyle Background;
	public Rect BackgroundR;
	public GUIStyle Game01;
	public Rect Game01R;
	public GUIStyle Game02;
 	public Rect Game02R;
	public static bool isQuit;
	bool isMusic;
	float native_width = 1280;
	float native_height = 800;
	// Use this for initialization
	void Start () {
		isQuit = false;
		isMusic = true;
	}
	
	// Update is called once per frame
	void Update () {
		if (isQuit)
		{
			Time.timeScale = 0;
		}
		else
		{
			Time.timeScale = 1;
		}
	}

	void OnGUI () {
		// A depth of -1200 is lower than the -1000 used by PauseG and GameOver, so this panel
		// draws above them.
		GUI.depth = -1200;
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
		if (isQuit)
		{
			Time.timeScale = 0;
			GUI.Box(BackgroundR, "",Background);
			GUI.Label(QuitR, "Do you really want to Quit the game?",Quit);
			if (GUI.Button(yesR,"",yes)) 
			{
				Application.Quit();
			}
			if (GUI.Button(noR,"",no)) 
			{
				isQuit = false;
			}
		}
	}
}
