using UnityEngine;

public class LevelProgress : MonoBehaviour {
	public int countZ;
	// Use this for initialization
	void Start () {
		countZ = 0;
	}
	
	// Update is called once per frame
	void Update () {
		// Two kills finish the level; the flag drives the LevelComplete screen.
		if ( countZ >= 2 ) 
		{
			Time.timeScale = 0;
			LevelComplete.isComplete = true;
		}
	}

	/// <summary>
	/// Called by message whenever a zombie dies.
	/// </summary>
	void ZombieProgress() {
		countZ++;
	}
}
