/*
 * Starts a network server on port 25000 for 32 connections, using NAT without a public address.
 */
using UnityEngine;

public class Multi1 : MonoBehaviour {
	
	void Start()
	{
		
	}
	
	void Update() {
	
	}
	
	public void LaunchServer() {
		Network.incomingPassword = "YOUR_SERVER_PASSWORD";
		bool useNat = !Network.HavePublicAddress();
		Network.InitializeServer(32, 25000, useNat);
	}
	
}
