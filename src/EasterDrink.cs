/*
 * On click, plays a clip, waits seven seconds, then plays one of two follow-ups by
 * bikecol.mainint; value 1 also sets the easter egg achievement flag.
 */
using UnityEngine;
using System.Collections;

public class EasterDrink : MonoBehaviour {
	
	public AudioClip easteraudio;
	public AudioClip easteraudioaw;
	public AudioClip easteraudiofull;
	
	void Start()
	{
		
	}
	
	void Update()
	{
		
	}
	
	IEnumerator  OnMouseDown (){
		audio.PlayOneShot(easteraudio);
		yield return new WaitForSeconds (7);
		if(bikecol.mainint == 0){
			audio.PlayOneShot(easteraudioaw);
			}
		if(bikecol.mainint == 1){
			audio.PlayOneShot(easteraudiofull);
			((achievements)FindObjectOfType(typeof(achievements))).eastereggachivement = 1;
			}
	}
}
