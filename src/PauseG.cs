/*
 * Draws a pause button that opens a pause panel. The button is hidden while the game-over,
 * level-complete or quit panel is active. Start requests a "default" interstitial so one may be
 * ready when pause is pressed.
 */
using UnityEngine;

public class PauseG : MonoBehaviour {
	public GUIStyle guiBox;
	public Rect guiBoxR;
	public GUIStyle pause_btn;
	public Rect pause_btnR;
	public GUIStyle resume;
	public Rect resumeR;
	public GUIStyle restart;
	public Rect restartR;
	public GUIStyle MainMenu;
	public Rect MainMenuR;
	public static bool isPaused;
	float native_width = 1280;
	float native_height = 800;
	
	// Use this for initialization
	void Start () {
		HZInterstitialAd.fetch("default");
		isPaused = false;
	}
	
	void OnGUI () {
		GUI.depth = -1000;
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
		
		// Reading the other scripts' static flags means no references to them are needed; each of
		// those scripts clears its own flag in Start.
		if ( !GameOver.isOver && !LevelComplete.isComplete && !InExitGameGUI.isQuit )
		{
			if (!isPaused)
			{
				if (GUI.Button(pause_btnR,"||",pause_btn)) 
				{
					if ( HZInterstitialAd.isAvailable("default") )
					{
						HZInterstitialAd.show("default");
					}
					isPaused = true;
					Time.timeScale = 0;
				}
			}
			else
			{
				// Time is frozen again on every pass while paused, so a script that restores
				// timeScale does not resume play.
				Time.timeScale = 0;
				GUI.Box(guiBoxR, "Paused",guiBox);
				if (GUI.Button(resumeR,"Resume",resume)) 
				{
					Time.timeScale = 1;
					isPaused = false;
				}
				if (GUI.Button(restartR,"Restart",restart)) 
				{
					Time.timeScale = 1;
					isPaused = false;
					Application.LoadLevel(Application.loadedLevel);
				}
				if (GUI.Button(MainMenuR,"Main\nMenu",MainMenu)) 
				{
					Time.timeScale = 1;
					Application.LoadLevel("MainMenu");
				}
			}
		}
	}
}
