/*
 * Clicking cycles laspots through 0, 1, 2 and back to 0 based on bikeselect.extrastatus, and
 * Update copies laspots back into extrastatus and sets the text label each frame.
 */
using UnityEngine;

public class allagilaspotira : MonoBehaviour {
	
	
	public TextMesh guitext;
	public AudioClip audioscrew;
	public GameObject cam;
	
	public static int laspots;
	
	void Start()
	{
		
	}
	
	void Update () {
		
		if (laspots == 0) {
			guitext.text = "me laspotira";
			bikeselect.extrastatus = 0;
		}
		if (laspots == 1) {
			guitext.text = "xoreis laspotira";
			bikeselect.extrastatus = 1;
		}
		if (laspots == 2) {
			guitext.text = "dragster";
			bikeselect.extrastatus = 2;
		}
	}
	
	/// <summary>
	/// extrastatus is not changed here, so only one of these ifs applies per click.
	/// </summary>
	void OnMouseDown () {
		cam.audio.PlayOneShot(audioscrew);
		if (bikeselect.extrastatus == 0)
			laspots = 1;
		if (bikeselect.extrastatus == 1)
			laspots = 2;
		if (bikeselect.extrastatus == 2)
			laspots = 0;
	}
	
}
