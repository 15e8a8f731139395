/*
 * Holds the level score in a static field that LevelComplete reads, and draws it while time runs.
 * ScoreUpdate adds 50 points per call and LevelCompleteUpdate adds ten per remaining second.
 */
using UnityEngine;

public class ScoreGUI : MonoBehaviour {
	public static int LevelScore;
	public GUIStyle ScoreLab;
	public Rect ScoreLabR;
	public GUIStyle Score;
	public Rect ScoreR;
	float native_width = 1280;
	float native_height = 800;
	
	void Start () {
		LevelScore = 0;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnGUI()
	{
		// Hidden while timeScale is 0, which is the case whenever the pause or end panels freeze
		// time.
		if (Time.timeScale != 0)
		{
			float rx = Screen.width / native_width;
			float ry = Screen.height / native_height;
			GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
			GUI.Label(ScoreLabR, "Score",ScoreLab);
			GUI.Label(ScoreR, "  " + LevelScore + "  ",Score);
		}
	}

	void ScoreUpdate()
	{
		LevelScore += 50;
	}
	
	void LevelCompleteUpdate(int RemainingTime)
	{
		LevelScore += (RemainingTime * 10);
	}
}
