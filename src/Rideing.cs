/*
 * Drives a two-wheeled bike from keyboard input each frame. Update reads keys into flags, steers
 * and pitches the rigidbody, calls brake and gearbox, then sets rear-wheel motor torque and engine
 * audio. brake and gearbox share rpm, a simulated engine speed. In neutral or gear 0 it free-revs
 * between 2 and about 13; otherwise it follows rear-wheel rpm through the gear's divisor.
 * enginerpm trails rpm and feeds power, sound and the RPM label.
 */
using UnityEngine;

public class Rideing : MonoBehaviour {

	public GameObject wheeltorque;
	public GameObject wheelfront;
	public GameObject bodycol;
	public GameObject[] wheelsobj;
	public float speedo;
	public float rpm = 2;
	public float power;
	public int gear;
	public float acc;
	public static bool netrual;
	public bool accelerate;
	public bool brakeing;
	public bool frontbrake;
	
	public float audiopitch;
	public AudioSource exhustaud;
	public AudioSource exhustaud2;
	
	public float bikepower;
	public int maxgears = 4;
	public float offset;
	public bool turnleft;
	public bool turnright;
	public bool turnup;
	public bool turndown;
	public GameObject smoke;
	public float enginerpm;
	public 	AudioClip normalexhust;
	public 	AudioClip koftes;
	
	public GameObject riders;
	public GameObject riderrighthand;
	public GameObject riderrightfoot;
	public GameObject riderhelmet;
	public GameObject riderlook;
	
	public float gear1size = 28;
	public float gear2size = 60;
	public float gear3size = 80;
	public float gear4size = 95;
	public float gear5size;
	public float gear6size;
	
	void Start()
	{
		
	}
	
	/// <summary>
	/// Space brakes the rear wheel, Down brakes the front, and otherwise rpm sets engine braking.
	/// Lerp clamps its fraction to 1, so 150 holds whenever a frame takes 0.01 s or more; at 200
	/// fps (0.005 s) it gives 75.
	/// </summary>
	public void brake() {
	
		if (brakeing)
		{
			((WheelCollider)wheeltorque.GetComponent(typeof(WheelCollider))).brakeTorque = Mathf.Lerp(0, 150, Time.deltaTime * 100);
			((WheelCollider)wheelfront.GetComponent(typeof(WheelCollider))).brakeTorque = 0;
			((WheelCollider)wheeltorque.GetComponent(typeof(WheelCollider))).motorTorque = 0;
		}
		
		else if (frontbrake)
		{
			((WheelCollider)wheeltorque.GetComponent(typeof(WheelCollider))).brakeTorque = 15;
			((WheelCollider)wheelfront.GetComponent(typeof(WheelCollider))).brakeTorque = Mathf.Lerp(0, 90, Time.deltaTime * 100);
			((WheelCollider)wheelfront.GetComponent(typeof(WheelCollider))).motorTorque = 0;
		}
		else {
			((WheelCollider)wheelfront.GetComponent(typeof(WheelCollider))).brakeTorque = 0;
			
			// Below 13, neutral gives a drag of 3 with or without throttle, throttle in gear
			// releases the brake, and coasting in gear gives 15. Above 14 it brakes hard and cuts
			// drive; in gear 1 that is past a wheel rpm of 13 times 28, or 364. Between 13 and 14
			// it stays at 15.
			if (rpm < 13 && netrual && accelerate)
				((WheelCollider)wheeltorque.GetComponent(typeof(WheelCollider))).brakeTorque = 3;
			else if (rpm < 13 && netrual && accelerate == false)
				((WheelCollider)wheeltorque.GetComponent(typeof(WheelCollider))).brakeTorque = 3;
			else if (rpm < 13 && accelerate)
				((WheelCollider)wheeltorque.GetComponent(typeof(WheelCollider))).brakeTorque = 0;
			else if (rpm < 13)
				((WheelCollider)wheeltorque.GetComponent(typeof(WheelCollider))).brakeTorque = 15;
			else if (rpm > 14) {
				((WheelCollider)wheeltorque.GetComponent(typeof(WheelCollider))).brakeTorque = 150;
				((WheelCollider)wheeltorque.GetComponent(typeof(WheelCollider))).motorTorque = 0;
			}
			else
				((WheelCollider)wheeltorque.GetComponent(typeof(WheelCollider))).brakeTorque = 15;
		}
	}
	
	/// <summary>
	/// Frees all rotation constraints so the body can lean, then rolls it about its local forward
	/// axis by offset; turnleftfunct does the same the other way.
	/// </summary>
	public void turnrightfunct() {
		rigidbody.constraints = RigidbodyConstraints.None;
		rigidbody.AddRelativeTorque(Vector3.forward * offset);
		}
		
	public void turnleftfunct() {
		rigidbody.constraints = RigidbodyConstraints.None;
		rigidbody.AddRelativeTorque(Vector3.back * offset);
	}
	
	void Update() {
		// S and W pitch the bike with world-axis torque; their flags are set further down, so a
		// key press acts from the next frame.
		if(turnup)
			rigidbody.AddTorque(Vector3.left * offset);
		if(turndown)
			rigidbody.AddTorque(Vector3.right * offset);
		
		if (Input.GetKeyDown(KeyCode.C))
			netrual = true;
		
		if (Input.GetKeyUp(KeyCode.C))
			netrual = false;
		
		if (Input.GetKeyDown(KeyCode.S))
			turnup = true;
		if (Input.GetKeyUp(KeyCode.S))
			turnup = false;
		
		if (Input.GetKeyDown(KeyCode.W))
			turndown = true;
		if (Input.GetKeyUp(KeyCode.W))
			turndown = false;
		
		if (accelerate)
			acc = Mathf.Lerp(acc, 13, Time.deltaTime);
		else 
			acc = Mathf.Lerp(acc, 0, Time.deltaTime);
		
		// enginerpm closes 2 times deltaTime of its gap to rpm each frame, about a thirtieth at 60
		// fps, which smooths the jumps the gearbox makes.
		enginerpm = Mathf.Lerp(enginerpm, rpm, Time.deltaTime * 2);
		
		// speedo still holds last frame's value here, as it is refreshed only after brake runs
		// below.
		if (speedo >= 2) {
			riders.animation.Play("DragFeetUp");
		}
		
		Vector3 lookpos = riderlook.transform.position;
		lookpos.z = transform.position.z + 5;
		riderlook.transform.position = lookpos;
		riderhelmet.transform.rotation = riderlook.transform.rotation;
		
		// Under the rear brake, smoke shows above speed 3 and the rear wheel mesh stops spinning;
		// otherwise the mesh turns rpm/10 degrees per frame.
		if (brakeing) {
			if(speedo > 3)
				smoke.particleEmitter.emit = true;
			else
				smoke.particleEmitter.emit = false;
		}
		else {
			smoke.particleEmitter.emit = false;
			wheelsobj[0].transform.Rotate(Vector3.left * ((WheelCollider)wheeltorque.GetComponent(typeof(WheelCollider))).rpm / 10);
		}
		
		wheelsobj[1].transform.Rotate(Vector3.left * ((WheelCollider)wheelfront.GetComponent(typeof(WheelCollider))).rpm / 10);
		brake();
		
		speedo = ((WheelCollider)wheelfront.GetComponent(typeof(WheelCollider))).rpm / 10;
		
		// Y and Z rotation stay frozen unless a turn key is held, keeping the bike upright; the
		// turn functions clear the constraints again in the same frame.
		if (turnleft == false && turnright == false)
			rigidbody.constraints = RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
		
		if(turnleft) {
			turnleftfunct();
		}

		if(turnright) {
			turnrightfunct();
		}

		gearbox();

		// At idle rpm 2, audiopitch is 0.5, giving pitches 0.25, 0.125 and 1.5 and exhaust volume
		// 0.9; at 13 the pitches rise to 1.625, 0.8125 and 4.25.
		audiopitch = enginerpm/4;
		exhustaud.pitch = (audiopitch / 2);
		exhustaud.volume = (audiopitch + 0.4f);
		
		exhustaud2.pitch = (audiopitch / 4);
		exhustaud2.volume =  (audiopitch + 0.4f);
		
		audio.pitch = audiopitch + 1;
		
		
		Quaternion rotwheel = wheelfront.transform.rotation;
		// Zeroes the raw quaternion x component of each wheel's rotation.
		rotwheel.x = 0;
		wheelfront.transform.rotation = rotwheel;
		
		Quaternion rottorq = wheeltorque.transform.rotation;
		rottorq.x = 0;
		wheeltorque.transform.rotation = rottorq;
		
		// Drive torque goes only to the rear wheel, and only under throttle below rpm 13; at
		// exactly 13 neither branch runs, so the torque set earlier in the frame stays.
		if (accelerate) {
			if (rpm > 13)
				((WheelCollider)wheeltorque.GetComponent(typeof(WheelCollider))).motorTorque = 0;
			else if (rpm < 13)
				((WheelCollider)wheeltorque.GetComponent(typeof(WheelCollider))).motorTorque = power;
		}
		else
			((WheelCollider)wheeltorque.GetComponent(typeof(WheelCollider))).motorTorque = 0;


		if (Input.GetKeyDown(KeyCode.LeftArrow))
		{
			turnleft = true;
		}
		
		if(Input.GetKeyUp(KeyCode.LeftArrow))
		{
			turnleft = false;
			rigidbody.AddTorque(new Vector3(0,0,0));
		}
		
		
		
		if (Input.GetKeyDown(KeyCode.RightArrow))
		{
			turnright = true;
		}
		
		if(Input.GetKeyUp(KeyCode.RightArrow))
		{
			turnright = false;
			rigidbody.AddTorque(new Vector3(0,0,0));
		}
		
		if(Input.GetKeyDown(KeyCode.DownArrow))
			frontbrake = true;
		if(Input.GetKeyUp(KeyCode.DownArrow))
			frontbrake = false;
		
		if (Input.GetKeyDown(KeyCode.Space))
			brakeing = true;
		if (Input.GetKeyUp(KeyCode.Space))
			brakeing = false;
		
		if (Input.GetKeyDown(KeyCode.UpArrow)) {
			riders.animation.Play("DragAccelerateON");
			accelerate = true;
		}
		
		if (Input.GetKeyUp(KeyCode.UpArrow)) {
			riders.animation.Play("DragAccelerateOFF");
			accelerate = false;
		}
		
		if (Input.GetKeyDown(KeyCode.A))
			netrual = true;
		
		// A and Z act as a clutch: holding either sets neutral, and releasing it shifts one gear,
		// clamped to 0 and maxgears, then re-engages. gearbox handles gears 0 to 4 only, so any
		// higher gear leaves rpm and power unchanged.
		if (Input.GetKeyUp(KeyCode.A)) {
			if (gear == maxgears) {
				//nothing
			}
			else
				gear++;

			netrual = false;
		}
		
		if (Input.GetKeyDown(KeyCode.Z))
			netrual = true;
		
		if (Input.GetKeyUp(KeyCode.Z)) {
			if (gear == 0) {
				//nothing
			}
			else
				gear--;
			netrual = false;
		}
		
	}
	
	/// <summary>
	/// In neutral or gear 0 no power reaches the wheel, and rpm moves 0.4 per frame, so the rev
	/// rate depends on frame rate. It climbs while throttled until it passes 13, reaching about
	/// 13.2, and falls while above 2. In gears 1 to 4, rpm is rear-wheel rpm over the gear size
	/// plus 1, so a wheel at 280 rpm in gear 1 gives 11. Power shrinks with gear: at enginerpm 12
	/// it is 25, 9, 1.8 and 1.6.
	/// </summary>
	public void gearbox() {
		if (netrual) {
			power = 0;
			
			if(accelerate) {
				if(rpm < 13)
					rpm += 0.4f;
			}
			else {
				if(rpm > 2)
					rpm -= 0.4f;
			}
		
		}
		
		else if (gear == 0) {
			power = 0;
			
			if(accelerate) {
				if(rpm < 13)
					rpm += 0.4f;
			}
			else {
				if(rpm > 2)
					rpm -= 0.4f;
			}
		
		}
		
		else if (gear == 1) {
			rpm = (((WheelCollider)wheeltorque.GetComponent(typeof(WheelCollider))).rpm / gear1size) + 1;
			power = (enginerpm * 2) + 1;
		}
		
		else if (gear == 2) {
			rpm = (((WheelCollider)wheeltorque.GetComponent(typeof(WheelCollider))).rpm / gear2size) + 1;
			power = (enginerpm / 1.5f) + 1;
		}
		
		else if (gear == 3) {
			rpm = (((WheelCollider)wheeltorque.GetComponent(typeof(WheelCollider))).rpm / gear3size) + 1;
			power = (enginerpm / 15) + 1;
		}
		
		else if (gear == 4) {
			rpm = (((WheelCollider)wheeltorque.GetComponent(typeof(WheelCollider))).rpm / gear4size) + 1;
			power = (enginerpm / 20) + 1;
		}
	}
	
	void OnGUI () {
		if (GUI.Button (new Rect (10,300, 30, 30), "Drag")) {
			// Starts the Drag countdown. The labels below show rotation values, rpm, gear and speed.
			Drag.firstdrag = true;
		}
		
		GUI.Label(new Rect(10, 10, 100, 30), "rZ = " + transform.rotation.z);
		GUI.Label(new Rect(10, 30, 100, 30), "rY = " + transform.rotation.y);
		
		GUI.Label(new Rect(10, 60, 100, 30), "rlZ = " + transform.localRotation.z);
		GUI.Label(new Rect(10, 90, 100, 30), "rlY = " + transform.localRotation.y);
		
		GUI.Label(new Rect(10, 400, 100, 30), "RPM:" + enginerpm);
		GUI.Label(new Rect(10, 430, 100, 30), "Gear:" + gear);
		
		GUI.Label(new Rect(10, 370, 100, 30), "Kmh:" + speedo);
	}
	
	
}
