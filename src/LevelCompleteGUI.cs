/*
 * Shows a level-complete panel keyed on the scene names "Level1" to "Level4" and on its own static
 * isComplete flag. While the flag is set, Update writes an unlock key every frame. OnGUI shows a
 * one-time interstitial, the score from Motorcycle_Controller.score, and buttons to restart, open
 * the menu or load the next build index.
 */
using UnityEngine;

public class LevelCompleteGUI : MonoBehaviour {
	public GUIStyle panel;
	public Rect panelR;
	public GUIStyle Restart;
	public Rect RestartR;
	public GUIStyle Next;
	public Rect NextR;
	public GUIStyle MainMenu;
	public Rect MainMenuR;
	public GUIStyle Score;
	public Rect ScoreR;
	float native_width = 1280;
	float native_height = 800;
	public int load;
	public static bool isComplete;


	void Start () {
		isComplete = false;
		load = 1;
	}
	
	void Update () {
		if (isComplete)
		{
			// Each of Level1 to Level3 sets the next level's key to 1; any other scene name writes
			// nothing.
			if (Application.loadedLevelName == "Level1" )
			{
				PlayerPrefs.SetInt("Level2",1);
			}
			else
			if (Application.loadedLevelName == "Level2" )
			{
				PlayerPrefs.SetInt("Level3",1);
			}
			else
			if (Application.loadedLevelName == "Level3" )
			{
				PlayerPrefs.SetInt("Level4",1);
			}
		}
	}

	void OnGUI () {
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
		if (isComplete)
		{
			if ( load == 1 && HZInterstitialAd.isAvailable("default") )
			{
				HZInterstitialAd.show("default");
				load = 2;
			}
			GUI.Box(panelR, "LEVEL COMPLETE",panel);
			GUI.Label(ScoreR, "Congratulations! Your Score is: " + Motorcycle_Controller.score,Score);
			if (GUI.Button(RestartR,"RESTART",Restart)) 
			{
				Application.LoadLevel(Application.loadedLevel);
			}
			else if (GUI.Button(MainMenuR,"Main\nMenu",MainMenu)) 
			{
				Application.LoadLevel("MainMenu");
			}
			if(Application.loadedLevelName !="Level4"){
			if (GUI.Button(NextR,"NEXT",Next)) 
			{
					Application.LoadLevel(Application.loadedLevel + 1);
			}
			}
		}
	}
}
