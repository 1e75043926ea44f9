/*
 * Mutes this object's AudioSource while musicplayer.playnow is true and otherwise sets volume
 * 0.169, rechecked every frame.
 */
using UnityEngine;

public class ambientgarage : MonoBehaviour {
	
	public bool playing;
	
	void Start()
	{
		
	}
	
	void Update() {
		
		playing = musicplayer.playnow;
		
		if (musicplayer.playnow)
			((AudioSource)GetComponent(typeof(AudioSource))).volume = 0;
		else
			((AudioSource)GetComponent(typeof(AudioSource))).volume = 0.169f;
		
	}
	
}
