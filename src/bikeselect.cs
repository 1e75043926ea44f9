/*
 * Holds two static ints, bikeint and extrastatus, shared across scripts without an instance.
 */
using UnityEngine;

public class bikeselect : MonoBehaviour {
	
	public static int bikeint;
	public static int extrastatus;
	
}
