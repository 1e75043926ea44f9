using UnityEngine;

public class ambientgarage : MonoBehaviour {
	
	public bool playing;
	
	void Start()
	{
		
	}
	
	void Update() {
		
		bool fr = true;
		
		playing = musicplayer.playnow;
		
		// Ambient sound is muted whenever the music player is playing.
		if (musicplayer.playnow == fr)
			((AudioSource)GetComponent(typeof(AudioSource))).volume = 0;
		else
			((AudioSource)GetComponent(typeof(AudioSource))).volume = 0.169f;
		
	}
	
}
