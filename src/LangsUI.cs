/*
 * Draws a full-screen selection image with three buttons in an 800 by 450 design space; each
 * button stores its index (0, 1 or 2) in translation.bs and loads the next scene in build order.
 */
using UnityEngine;

public class LangsUI : MonoBehaviour {
	
	public float native_width = 800;
	public float native_height = 450;
	
	public Texture langselect;
	
	public GUIStyle guistyle;
	
	void Start()
	{
		
	}
	
	void Update()
	{
		
	}
	
	void OnGUI() {
		// The ratios map design units to pixels: on a 1600 by 900 screen both are 2, so the button
		// at x 104 lands at 208.
		float resize_ratio_width = Screen.width / native_width;
		float resize_ratio_height = Screen.height / native_height;
		
		GUI.matrix = Matrix4x4.TRS(new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity, new Vector3(resize_ratio_width, resize_ratio_height, 1.0f));
		
		GUI.DrawTexture(new Rect( 0, 0, native_width, native_height), langselect, ScaleMode.StretchToFill, true, 0);
		
		if(GUI.Button(new Rect(104,157,173,177), "0", guistyle))
		{
			translation.bs = 0;
			Application.LoadLevel(Application.loadedLevel + 1);
		}
		
		if(GUI.Button(new Rect(314,157,173,177), "0", guistyle))
		{
			translation.bs = 1;
			Application.LoadLevel(Application.loadedLevel + 1);
		}
		
		if(GUI.Button(new Rect(520,157,173,177), "0", guistyle))
		{
			translation.bs = 2;
			Application.LoadLevel(Application.loadedLevel + 1);
		}
		
	}
}
