/*
 * Draws the attack warning box on every GUI pass while the static isAttack flag is true; Start
 * clears the flag.
 */
using UnityEngine;

public class UnderAttackGUI : MonoBehaviour {
	public GUIStyle attackBox;
	public Rect attackBoxR;
	public static bool isAttack;
	float timer;
	float native_width = 1280;
	float native_height = 800;
	// Use this for initialization
	void Start () {
		isAttack = false;
		timer = 1;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI () {
		GUI.depth = -30;
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(rx, ry, 1));
		if (isAttack)
		{
			// The reset below undoes this decrement, so the box shows for exactly as long as
			// isAttack stays true.
			timer -= Time.deltaTime;
			GUI.Box (attackBoxR, "",attackBox);
			timer = 1;
		}
	}
}
