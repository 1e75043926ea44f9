using UnityEngine;

public class translation : MonoBehaviour {
	
	/// <summary>
	/// The chosen language.
	/// </summary>
	public static int bs;
	
}
