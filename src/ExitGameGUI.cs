/*
 * Shows a quit confirmation that freezes game time on every GUI pass. Yes quits the application
 * and No loads the MainMenu scene. Escape reloads the scene whose index is stored under the
 * "loaded" preference.
 */
using UnityEngine;

public class ExitGameGUI : MonoBehaviour {
	GameObject admob;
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
	bool isQuit;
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
		if (Input.GetKeyDown(KeyCode.Escape))
		{
				// If "loaded" was never saved, GetInt returns 0, so Escape loads build index 0.
				int load = PlayerPrefs.GetInt("loaded");
				Application.LoadLevel(load);
		}
	}

	void OnGUI () {
		Time.timeScale = 0;
		// Rects are authored for 1280x800 and scaled to the screen, so on 1920x1080 rx is 1.5 and
		// ry is 1.35.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
					GUI.Box(BackgroundR, "",Background);
					GUI.Label(QuitR, "Do you really want to Quit the game?",Quit);
					if (GUI.Button(yesR,"",yes)) 
					{
						Application.Quit();
					}
					if (GUI.Button(noR,"",no)) 
					{
						Application.LoadLevel("MainMenu");
					}
	}
}
