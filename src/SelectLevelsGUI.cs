/*
 * Level-select screen. Start reads LevelUnlocked and turns it into four flags, where level N is
 * open once the stored value is at least N+1. OnGUI draws a working button for each open level,
 * which plays a click and loads the scene named "N", and a locked button otherwise. Level 1 and
 * Back are always usable.
 */
using UnityEngine;

public class SelectLevelsGUI : MonoBehaviour {
	public AudioClip click;
	public GUIStyle Background;
	public Rect BackgroundR;
	public GUIStyle Levels;
	public Rect LevelsR;
	public GUIStyle Level01;
	public Rect Level01R;
	public GUIStyle Level02L;
	public Rect Level02LR;
	public GUIStyle Level02;
	public Rect Level02R;
	public GUIStyle Level03L;
	public Rect Level03LR;
	public GUIStyle Level03;
	public Rect Level03R;
	public GUIStyle Level04L;
	public Rect Level04LR;
	public GUIStyle Level04;
	public Rect Level04R;
	public GUIStyle Level05L;
	public Rect Level05LR;
	public GUIStyle Level05;
	public Rect Level05R;
	public GUIStyle label;
	public Rect labelR;
	public GUIStyle label02;
	public Rect label02R;
	public GUIStyle label03;
	public Rect label03R;
	public GUIStyle label04;
	public Rect label04R;
	public GUIStyle label05;
	public Rect label05R;
	public GUIStyle Back;
	public Rect BackR;
	public int UnlockedLevels;
	public bool isLevel2;
	public bool isLevel3;
	public bool isLevel4;
	public bool isLevel5;
	float native_width = 1280;
	float native_height = 800;

	void Start () {
		Time.timeScale = 1;
		// An unset key reads as 0, which leaves only level 1 open.
		UnlockedLevels = PlayerPrefs.GetInt("LevelUnlocked");
		// Each level has a >= branch and a < branch, so every flag is decided whatever the value.
		// The extra assignments in higher branches repeat what lower ones already set.
		if (UnlockedLevels >= 3)
		{
			isLevel2 = true;
		}
		if (UnlockedLevels < 3)
		{
			isLevel2 = false;
		}

		if (UnlockedLevels >= 4)
		{
			isLevel3 = true;
			isLevel2 = true;
		}
		if (UnlockedLevels < 4)
		{
			isLevel3 = false;
		}

		// Example: a stored 5 opens levels 2 to 4 and leaves 5 locked, while a stored 6 opens all
		// four.
		if (UnlockedLevels >= 5)
		{
			isLevel3 = true;
			isLevel2 = true;
			isLevel4 = true;
		}
		if (UnlockedLevels < 5)
		{
			isLevel4 = false;
		}

		if (UnlockedLevels >= 6)
		{
			isLevel3 = true;
			isLevel2 = true;
			isLevel4 = true;
			isLevel5 = true;
		}
		if (UnlockedLevels < 6)
		{
			isLevel5 = false;
		}
	}

	void Update () {
		// Logs the stored unlock value every frame.
		print ( PlayerPrefs.GetInt("LevelUnlocked") );
	}
	
	void OnGUI () {
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
		GUI.Box(BackgroundR, "",Background);
		GUI.Box(LevelsR, "",Levels);
		if (GUI.Button(BackR,"",Back)) 
		{
			Application.LoadLevel("MainMenu");
		}
		if (GUI.Button(Level01R,"",Level01)) 
		{
			audio.PlayOneShot(click);
			Application.LoadLevel("1");
		}
		if (isLevel2)
		{
			if (GUI.Button(Level02R,"",Level02)) 
			{
				audio.PlayOneShot(click);
				Application.LoadLevel("2");
			}
		}
		if (!isLevel2)
		{
		
			// The locked button's return value is ignored, so clicking it does nothing.
			GUI.Button(Level02LR, "", Level02L);
		}
		if (isLevel3)
		{
			if (GUI.Button(Level03R,"",Level03)) 
			{
				audio.PlayOneShot(click);
				Application.LoadLevel("3");
			}
		}
		if (!isLevel3)
		{
			GUI.Button(Level03LR, "", Level03L);
		}
		if (isLevel4)
		{
			if (GUI.Button(Level04R,"",Level04)) 
			{
				audio.PlayOneShot(click);
				Application.LoadLevel("4");
			}
		}
		if (!isLevel4)
		{
			GUI.Button(Level04LR, "", Level04L);
		}
		if (isLevel5)
		{
			if (GUI.Button(Level05R,"",Level05)) 
			{
				audio.PlayOneShot(click);
				Application.LoadLevel("5");
			}
		}
		if (!isLevel5)
		{
			GUI.Button(Level05LR, "", Level05L);
		}
		// Labels are drawn after the buttons, and every level label shows whether or not that
		// level is open.
		GUI.Label(labelR, "LEVEL 01", label);
		GUI.Label(label02R, "LEVEL 02", label02);
		GUI.Label(label03R, "LEVEL 03", label03);
		GUI.Label(label04R, "LEVEL 04", label04);
		GUI.Label(label05R, "LEVEL 05", label05);
	}
}
