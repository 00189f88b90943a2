using UnityEngine;

/// <summary>
/// Level start: holds the time a level begins with, and hands the level's sound object (the one
/// carrying sounds) to SoundManger when the level starts.
/// </summary>
public class StartGame : MonoBehaviour {
	public static float initTime;
	public static GameObject SoundManger;
	public GameObject SoundObject;

	void Start () {
		SoundManger = SoundObject;
	}
}
