/*
 * Draws the level-select screen each frame with immediate-mode GUI, stretching a fixed-resolution
 * layout to the screen. Level 1 always loads; levels 2 to 4 load only when their PlayerPrefs flag
 * equals 1, else a locked-style button does nothing.
 */
using UnityEngine;

public class SelectLevelScript : MonoBehaviour {
	public GUIStyle back, panel, level1, level1L, level2, level2L, level3, level3L, level4, level4L, backBtn;
	public Rect backR, panelR, level1R, level2R, level3R, level4R, backBtnR;
	/// <summary>
	/// Reference resolution that every Rect field is laid out in.
	/// </summary>
	private float native_width = 1280;
	private float native_height = 800;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI () {
		// For a 1920x1080 screen, rx = 1.5 and ry = 1.35, so the layout stretches unevenly.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0), Quaternion.identity, new Vector3(rx,ry,1));
		// Back
		GUI.Box(backR,string.Empty,back);
		// Panel
		GUI.Box(panelR,"SELECT LEVEL",panel);
		//Back Button
		if(GUI.Button(backBtnR,"BACK",backBtn)){
			Application.LoadLevel("MainMenu");
		}
		// Level1 Button Press
		if(GUI.Button(level1R,"01",level1)){
			Application.LoadLevel("Level1");
		}
		// Level2 Button Press
		if(PlayerPrefs.GetInt ("Level2")==1){
			if(GUI.Button(level2R,"02",level2)){
				Application.LoadLevel("Level2");
			}
		}else if (PlayerPrefs.GetInt ("Level2")!=1){
			if(GUI.Button(level2R,"02",level2L)){
			}
		}
		// Level3 Button Press
		if(PlayerPrefs.GetInt ("Level3")==1){
			if(GUI.Button(level3R,"03",level3)){
				Application.LoadLevel("Level3");
			}
		}else if (PlayerPrefs.GetInt ("Level3")!=1){
			if(GUI.Button(level3R,"03",level3L)){
			}
		}
		// Level4 Button Press
		if(PlayerPrefs.GetInt ("Level4")==1){
			if(GUI.Button(level4R,"04",level4)){
				Application.LoadLevel("Level4");
			}
		}else if (PlayerPrefs.GetInt ("Level4")!=1){
			if(GUI.Button(level4R,"04",level4L)){
			}
		}
	}
}
