/*
 * Shows a one-time achievement banner and keeps this object across scenes. Setting the static
 * achivement flag with a code from 1 to 3 in giveachivement makes Update award that achievement
 * once, record it in its int flag, play a sound, start the slide and show the banner. OnGUI scales
 * the 800 by 450 layout to the screen and shifts it vertically by animatepos. achivgui draws the
 * banner and counts Timer down to hide it.
 */
using UnityEngine;
using System.Collections;

public class achievements : MonoBehaviour {
	
	public float native_width = 800;
	public float native_height = 450;
	
	public float animatepos = 7;
	public static int giveachivement;
	public static bool showachivement;
	public static bool achivement;
	public float Timer = 7;
	public Texture achivementbackground;
	public Texture achivementicon;
	public string achivementline1;
	public string achivementline2;
	public Texture achivementTOP;
	public AudioClip acA;
	public Texture brownachivementico;
	public Texture silverachivementico;
	public Texture goldachivementico;
	public Texture tireachivementico;
	public Texture firstmoddingico;
	public Texture gotunningico;
	public Texture money1ico;
	public Texture money100ico;
	public Texture money500ico;
	public Texture money1000ico;
	public Texture money5000ico;
	public Texture money10000ico;
	public Texture eastereggico;
	public Texture skinico;
	
	public Texture highscore1000ico;
	public Texture highscore5000ico;
	public Texture highscore10000ico;
	public Texture highscore20000ico;
	public Texture highscore30000ico;
	
	
	public GUIStyle gstyle;
	public GUIStyle gstyle2;
	public float uiofsetx;
	public float uiofsety;
	public float uiofsetz;
	
	//trophies/achivements
	public int firstmoding;
	public int newtire;
	public int gotunning;
	public int firstmoney;
	public int first100money;
	public int first500money;
	public int first1000money;
	public int first5000money;
	public int first10000money;
	public int eastereggachivement;
	public int buy1skin;
	public int buy4skin;

	public int highscore1000;
	public int highscore5000;
	public int highscore10000;
	public int highscore20000;
	public int highscore30000;
	
	/// <summary>
	/// Keeps this object across scene loads; a later copy finds the first one already present and
	/// destroys itself, so one instance keeps the award flags.
	/// </summary>
	void Awake() {
		
		
		DontDestroyOnLoad (gameObject);
        
        if (FindObjectsOfType(GetType()).Length > 1)
         {
             Destroy(gameObject);
         }
	}
	
	void Start()
	{
		
	}
	
	/// <summary>
	/// Slides the banner down from -90 to 0 in steps of 3 per frame (30 frames), holds it for 4 s,
	/// then slides it back up, stopping at -93. The offset is in screen pixels, since TRS applies
	/// translation after scaling.
	/// </summary>
	public IEnumerator animate () {
		animatepos = -90;
			
		while(animatepos < 0) {
			animatepos += 3;
			yield return null;
		}
		
		yield return new WaitForSeconds(4);
		
		while(animatepos >= -90) {
			animatepos -= 3;
			yield return null;
		}
	}
	
	void Update()
	{
		// This check repeats every frame while achivement stays true; the int flag set on the
		// first award turns later frames, and later repeats of the code, into no-ops. Timer is
		// raised to 7 only if it is lower.
		if (achivement) {
			if (giveachivement == 1) {
				
				if(firstmoding == 1) {
					
					}
				else {
					audio.PlayOneShot(acA);
					StartCoroutine(animate());
					showachivement = true;
					if(Timer < 7)
					Timer = 7;
					achivementicon = firstmoddingico;
					achivementline1 = "First MOD!";
					achivementline2 = "First bike modding!";
					
					firstmoding = 1;
				}
			}
			
			else if (giveachivement == 2) {
				
				if(newtire == 1) {
					
					}
				else {
					audio.PlayOneShot(acA);
					StartCoroutine(animate());
					showachivement = true;
					if(Timer < 7)
					Timer = 7;
					achivementicon = tireachivementico;
					achivementline1 = "New cool tires!";
					achivementline2 = "Get your first thin tires";
					
					newtire = 1;
				}
			}
			
			else if (giveachivement == 3) {
				
				if(gotunning == 1) {
					
					}
				else {
					audio.PlayOneShot(acA);
					StartCoroutine(animate());
					showachivement = true;
					if(Timer < 7)
					Timer = 7;
					achivementicon = gotunningico;
					achivementline1 = "Tune UP!";
					achivementline2 = "Ready to wheelie?";
					
					gotunning = 1;
				}
			}
		
		}
			
	}
	
	void OnGUI () {
		float resize_ratio_width = Screen.width / native_width;
		float resize_ratio_height = Screen.height / native_height;
		
		GUI.matrix = Matrix4x4.TRS(new Vector3(uiofsetx, animatepos , uiofsetz), Quaternion.identity, new Vector3(resize_ratio_width, resize_ratio_height, 1.0f));
	
		if (showachivement) {
			achivgui();
			
		}
	}
	
	public void achivgui () {
		
		// The background is centred on the 800-wide layout: 400 - 128.5 gives x 271.5, so it spans
		// to 528.5.
		GUI.DrawTexture(new Rect(native_width/2 - 128.5f, 7, 257, 75), achivementbackground, ScaleMode.StretchToFill, true, 1);
		GUI.DrawTexture(new Rect(287, 16, 53, 53), achivementicon, ScaleMode.StretchToFill, true, 1);
		
		GUI.Label(new Rect(370, 14, 100, 40), achivementline1, gstyle);
		GUI.Label(new Rect(370, 50, 100, 40), achivementline2, gstyle2);
		
		// The timer eases toward 0 by deltaTime/10 per frame, on the repaint only, as OnGUI runs for
		// several events a frame. It hides the pop-up once it rounds to 0, meaning below 0.5, which
		// takes roughly 2.5 minutes at 60 fps.
		if (Event.current.type == EventType.Repaint)
		Timer= Mathf.Lerp(Timer, 0, Time.deltaTime / 10);
		
		float timer = Mathf.Round(Timer);
		
		// Hiding also clears achivement, so Update stops checking until the flag is set again; the
		// leftover Timer, below 0.5, is reset to 7 by the next award.
		if (timer == 0) {
			achivement = false;
			showachivement = false;
		}
		
		
	}
}
