/*
 * Holds one static int, mainint, shared across scripts without an instance.
 */
using UnityEngine;

public class bikecol : MonoBehaviour {
	
	public static int mainint;
	
}
