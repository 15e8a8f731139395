using UnityEngine;

public class MusicManager : MonoBehaviour {
	public AudioClip sound;

	void Awake()
	{
		// Throws if no "GameMusic" object exists when this scene wakes.
		GameObject GameMusic = GameObject.Find ("GameMusic");
		GameMusic.audio.clip = sound;
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
