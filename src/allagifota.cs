/*
 * On click, plays a screw sound through cam and toggles the material of the selected bike
 * (bikeselect.bikeint 0 or 1) between dark 0.03 and light 0.6 grey; any other colour becomes dark.
 */
using UnityEngine;

public class allagifota : MonoBehaviour {
	
	public Material fotamat;
	public Material fotazmat;
	public AudioClip audioscrew;
	public GameObject cam;
	
	void Start()
	{
		
	}
	
	void Update() {
		
	}
	
	void OnMouseDown () {
	cam.audio.PlayOneShot(audioscrew);
	if (bikeselect.bikeint == 0) {
	if(fotamat.color == new Color(0.03F, 0.03F, 0.03F))
		fotamat.color = new Color(0.6F, 0.6F, 0.6F);
	else 
		fotamat.color = new Color(0.03F, 0.03F, 0.03F);
			
	}
	else if (bikeselect.bikeint == 1) {
	if(fotazmat.color == new Color(0.03F, 0.03F, 0.03F))
		fotazmat.color = new Color(0.6F, 0.6F, 0.6F);
	else 
		fotazmat.color = new Color(0.03F, 0.03F, 0.03F);
	}
	}
	
}
