using UnityEngine;

public class musicplayer : MonoBehaviour {
	
	/// <summary>
	/// True while this object's AudioSource is playing.
	/// </summary>
	public static bool playnow;
	
	void Update() {
		playnow = audio.isPlaying;
	}
	
}
