/*
 * Keeps one instance alive across scene loads: any later copy destroys its own GameObject and
 * leaves the first one in place.
 */
using UnityEngine;

public class MyUnitySingleton : MonoBehaviour {
	private static MyUnitySingleton instance;

	public static MyUnitySingleton Instance
	{
		get { return instance; }
	}
	
	void Awake () {
		if (instance != null && instance != this) {
			Destroy(gameObject);
			return;
		} else {
			instance = this;
		}
		DontDestroyOnLoad(gameObject);
	}
}
