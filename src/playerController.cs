/*
 * Drives the object forward every frame and steers it by device tilt. Update translates twice per
 * frame: once at full speed, then again at full speed or one sixth of it depending on fwd. With
 * moveSpeed 10 that is 20 or about 11.7 units per second. Only movefwd sets fwd.
 */
using UnityEngine;

public class playerController : MonoBehaviour {
		
		public GameObject player;
		bool fwd;
		public float speed = 10.0F;
		public float moveSpeed=10;
		
		public float turnSpeed=10f;
		public Vector3 euler=Vector3.zero;
		public float sensitivity=10f;
		
		// Use this for initialization
		void Start () {
				
	}
		void Awake(){	
		Screen.sleepTimeout = SleepTimeout.NeverSleep;	
	}
	
		void Update()
		{
			
			transform.Translate(Vector3.forward*moveSpeed*Time.deltaTime);		
			
			if(fwd)
					transform.Translate(Vector3.forward*moveSpeed*Time.deltaTime);
			else
					transform.Translate(Vector3.forward*(moveSpeed/6)*Time.deltaTime);
			if(Input.GetKey(KeyCode.LeftArrow))
			transform.Rotate(Vector3.up, -(Input.acceleration.x)*Time.deltaTime);
			if(Input.GetKey(KeyCode.RightArrow))
			transform.Rotate(Vector3.up, Input.acceleration.x*Time.deltaTime);
	}
	
	void FixedUpdate(){
		euler.y+=Input.acceleration.x*turnSpeed*Time.deltaTime*9;
		Quaternion rot=Quaternion.Euler(euler);
		// Lerp clamps its factor to 1, so with sensitivity 10 the rotation snaps straight to the
		// accumulated yaw.
		transform.rotation=Quaternion.Lerp(transform.rotation,rot,sensitivity);
	
	}
		public void movefwd(){
			
			fwd=true;
		
		}}
