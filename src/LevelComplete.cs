/*
 * Shows the level-complete panel once a LevelProgress script sets the static isComplete flag,
 * freezing time while it is visible. The score is ScoreGUI.LevelScore plus ten points per second
 * left on TimeGUI's countdown, and it is recomputed on every pass. Next either unlocks the
 * following build index and returns to the menu, or loads that index directly if it is already
 * unlocked.
 */
using UnityEngine;

public class LevelComplete : MonoBehaviour {
	public GUIStyle backGround;
	public Rect backGroundR;
	public GUIStyle LevelComplete_btn;
	public Rect LevelComplete_btnR;
	public GUIStyle restart;
	public Rect restartR;
	public GUIStyle MainMenu;
	public Rect MainMenuR;
	public GUIStyle Next;
	public Rect NextR;
	public GUIStyle LevelScoreLab;
	public Rect LevelScoreLabR;
	public GUIStyle LevelScore;
	public Rect LevelScoreR;
	int LScore;
	public static bool isComplete;
	int load;
	float native_width = 1280;
	float native_height = 800;

	// Use this for initialization
	void Start () {
		isComplete = false;
		load = 1;
		// Example: a LevelScore of 150 with 23 seconds left gives 150 + 230 = 380.
		LScore = ScoreGUI.LevelScore + (TimeGUI.RoundedTime * 10);
	}
	
	// Update is called once per frame
	void Update () {
		if (isComplete)
		{
			Time.timeScale = 0;
		}
	}

	void OnGUI () {
		GUI.depth = -60;
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));

		if (isComplete)
		{
			if ( load == 1 )
			{
				load = 2;
			}
			GUI.Box(backGroundR, "",backGround);
			GUI.Box(LevelComplete_btnR, "",LevelComplete_btn);
			Time.timeScale = 0;
			if (GUI.Button(restartR,"",restart)) 
			{
				Time.timeScale = 1;
				Application.LoadLevel(Application.loadedLevel);
			}
			if (GUI.Button(MainMenuR,"",MainMenu)) 
			{
				Application.LoadLevel("MainMenu");
			}
			// The scene at build index 6 draws no Next button.
			if (Application.loadedLevel != 6)
			{
				if (GUI.Button(NextR,"",Next)) 
				{
					Time.timeScale = 1;
					// On index 3 with LevelUnlocked at 3, the stored value becomes 4 and the menu
					// loads; with LevelUnlocked at 5, index 4 loads straight away.
					if (Application.loadedLevel >= PlayerPrefs.GetInt("LevelUnlocked"))
					{
						PlayerPrefs.SetInt("LevelUnlocked",Application.loadedLevel+1);
						Application.LoadLevel("MainMenu");
					}
					else
					{
						Application.LoadLevel(Application.loadedLevel + 1);
					}
				}
			}
			LScore = ScoreGUI.LevelScore + (TimeGUI.RoundedTime * 10);
			GUI.Label(LevelScoreLabR, "Score",LevelScoreLab);
			GUI.Label(LevelScoreR, "  " + LScore + "  ",LevelScore);
		}
	}
}
