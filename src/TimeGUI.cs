/*
 * Runs a per-level countdown whose length Start picks from the build index: 60, 70, 80, 90 or 99
 * seconds for indices 2 to 6. Update publishes the rounded value for LevelComplete's time bonus
 * and sets GameOver.isOver once it rounds to zero.
 */
using UnityEngine;

public class TimeGUI : MonoBehaviour {
	public static float LevelTime;
	public GUIStyle TimeLab;
	public Rect TimeLabR;
	public static int RoundedTime;
	public GUIStyle Timer;
	public Rect TimerR;
	float native_width = 1280;
	float native_height = 800;

	void Start () {
		if (Application.loadedLevel == 2)
		{
			LevelTime = 60;
		}
		if (Application.loadedLevel == 3)
		{
			LevelTime = 70;
		}
		if (Application.loadedLevel == 4)
		{
			LevelTime = 80;
		}
		if (Application.loadedLevel == 5)
		{
			LevelTime = 90;
		}
		if (Application.loadedLevel == 6)
		{
			LevelTime = 99;
		}
	}

	// Update is called once per frame
	void Update () {
		LevelTime -= Time.deltaTime;
		// With 0.4 seconds left, the rounded value is already 0, so game over triggers before the
		// raw time reaches zero.
		RoundedTime = Mathf.RoundToInt(LevelTime);
		if (RoundedTime <= 0)
		{
			GameOver.isOver = true;
		}
	}
	
	void OnGUI () {
		if (Time.timeScale != 0)
		{
			float rx = Screen.width / native_width;
			float ry = Screen.height / native_height;
			GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
			GUI.Label(TimeLabR, "TIME",TimeLab);
			GUI.Label(TimerR, "  " + RoundedTime + "  ",Timer);
		}
	}
	
	void ScoreUpdate()
	{

	}
}
