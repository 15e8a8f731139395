using UnityEngine;

public class LevelProgress3 : MonoBehaviour {
	public int countZ;
	// Use this for initialization
	void Start () {
		countZ = 0;
	}
	
	// Update is called once per frame
	void Update () {
		// This variant needs 42 kills before completing the level.
		if ( countZ >= 42 ) 
		{
			Time.timeScale = 0;
			LevelComplete.isComplete = true;
		}
	}
	
	void ZombieProgress() {
		countZ++;
	}
}
