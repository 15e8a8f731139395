using UnityEngine;

public class PlayerDie : MonoBehaviour {
	
	void Start () {
	}
	
	void Update () {
	}
	void Death(){

		// A stored "Sound" of 1 mutes; GetInt returns 0 for a missing key, so sound plays by
		// default.
		if (PlayerPrefs.GetInt("Sound") !=1){
		audio.PlayOneShot(PlayerDeath);
	}

}

	void GotHit(){
		
		if (PlayerPrefs.GetInt("Sound") !=1){
			audio.PlayOneShot(PlayerHit);
		}
		
	}
	/// <summary>
	/// Assigned in the Unity Inspector.
	/// </summary>
	public AudioClip PlayerDeath;
	public AudioClip PlayerHit;
}
