/*
 * Counts ZombieProgress calls and ends the level once the count reaches a per-scene target: 2 on
 * build index 2, 3 on indices 3 and 4, 4 on index 5 and 5 on index 6. After a two-second delay,
 * time freezes and LevelComplete.isComplete is set.
 */
using UnityEngine;

public class LevelProgress2 : MonoBehaviour {
	float timer;
	public int countZ;
	// Use this for initialization
	void Start () {
		countZ = 0;
		timer = 2;
	}
	
	// Update is called once per frame
	void Update () {
		if ( Application.loadedLevel == 2 && countZ >= 2 ) 
		{
			// timer is shared and never reset, so the delay runs only once. Since Time.deltaTime
			// is 0 while timeScale is 0, the delay stops advancing during a pause.
			timer -= Time.deltaTime;
			if ( timer <= 0 )
			{
				Time.timeScale = 0;
				LevelComplete.isComplete = true;
			}
		}
		if ( Application.loadedLevel == 3 && countZ >= 3 ) 
		{
			timer -= Time.deltaTime;
			if ( timer <= 0 )
			{
				Time.timeScale = 0;
				LevelComplete.isComplete = true;
			}
		}
		if ( Application.loadedLevel == 4 && countZ >= 3 ) 
		{
			timer -= Time.deltaTime;
			if ( timer <= 0 )
			{
				Time.timeScale = 0;
				LevelComplete.isComplete = true;
			}
		}
		if ( Application.loadedLevel == 5 && countZ >= 4 ) 
		{
			timer -= Time.deltaTime;
			if ( timer <= 0 )
			{
				Time.timeScale = 0;
				LevelComplete.isComplete = true;
			}
		}
		if ( Application.loadedLevel == 6 && countZ >= 5 ) 
		{
			timer -= Time.deltaTime;
			if ( timer <= 0 )
			{
				Time.timeScale = 0;
				LevelComplete.isComplete = true;
			}
		}
	}
	
	void ZombieProgress() {
		countZ++;
	}
}
