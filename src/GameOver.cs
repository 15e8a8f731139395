/*
 * Shows the game-over panel while the static isOver flag is true, for example once TimeGUI's
 * rounded countdown reaches zero. Start clears the flag and restores time because static fields
 * keep their value across scene loads. Both buttons also reset timeScale to 1 so the next scene
 * does not start frozen.
 */
using UnityEngine;

public class GameOver : MonoBehaviour {
	public GUIStyle gOver_back;
	public Rect gOver_backR;
	public GUIStyle gOver_Pan;
	public Rect gOver_PanR;
	public GUIStyle gOver_btn;
	public Rect gOver_btnR;
	public GUIStyle restart;
	public Rect restartR;
	public GUIStyle MainMenu;
	public Rect MainMenuR;
	public static bool isOver;
	float native_width = 1280;
	float native_height = 800;
	int load;

	// Use this for initialization
	void Start () {
		Time.timeScale = 1f;
		isOver = false;
		load = 1;
	}
	
	// Update is called once per frame
	void Update () {
		if (isOver)
		{
	
		}

	}

	void OnGUI () {
		GUI.depth = -1000;
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));

		if (isOver)
		{
			// load starts at 1 and becomes 2 after the first show, so the interstitial appears at
			// most once per scene. While none is available, the check repeats on every GUI pass.
			if ( load == 1 && HZInterstitialAd.isAvailable("default") )
			{
				HZInterstitialAd.show("default");
				load = 2;
			}
			GUI.Box(gOver_backR, "Game Over",gOver_back);
			GUI.Box(gOver_PanR, "",gOver_Pan);
			GUI.Button(gOver_btnR, "",gOver_btn);
			if (GUI.Button(restartR,"Restart",restart)) 
			{
				Time.timeScale = 1;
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
