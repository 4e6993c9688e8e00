/*
 * Moves a ship sideways on a CharacterController using the accelerometer, and runs only when the
 * saved "saveCtr" is 1. Movement stays locked until the CanLunce coroutine sets lockBoat three
 * seconds after Awake. Each physics step ramps current_speed toward a cap of 6, or 3 while a
 * "jellyHob"-tagged object exists. The x velocity comes from the negated accelerometer y and is
 * smoothed into filter, and Update reads filter.x to choose the "L", "R" or idle clip.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[RequireComponent(typeof(CharacterController))]
public class MovementShipTilt : MonoBehaviour
{
	public float distWeight;
	public int jumpCount;
	public static bool aniRun;
	public static float current_speed=0;//move speed
	bool grounded;
	public float speed;//max speed
	public float curSpeed;
	public float speedtilt;//max speed right left
	public float speedstore;
	public int ctr;
	public bool lockBoat;
	//move and touch camera pan zoom setting
	public Vector3 orbitSpeed = Vector3.zero;
	public float orbitScreenToWorldRatio = 1.0f;
	public float JumpForce = 8f;//jump speed
	public float jumpSpeed = 8f;
	public float gravity = 20f;
	Vector3 moveDirection = Vector3.zero;
	public Vector3 filter = Vector3.zero;
	
	void Update()
	{
		var aniComJoint = GameObject.Find("warship_joint");
		// At x of -1 or below only "L" plays, at 1 or above only "R" plays, and strictly between
		// them the idle crossfade runs.
		if(filter.x <= -1){
			aniComJoint.animation.Play("L");
		}
		if(filter.x >= 1){
			aniComJoint.animation.Play("R");
		}
		if(filter.x < 1 && filter.x > -1){
			aniComJoint.animation.CrossFade("idle", 0.2f);
		}
	}
	void Awake()
	{
		lockBoat=false;
		speedtilt = 6f;
		speedrun(speedtilt);
		MovementShipTilt move_but=gameObject.GetComponent<MovementShipTilt>();
		ctr = PlayerPrefs.GetInt("saveCtr");
		if(ctr!=1){
			move_but.enabled = false;
		}
		StartCoroutine(CanLunce());
	}
	
	IEnumerator CanLunce(){
		yield return new WaitForSeconds(3);
		lockBoat = true;
	}
	
	void Start () {
		
	} 
	void speedrun(float fast)
	{
		speed = fast;
	}
	
	void walkl(){
		// current_speed rises by 12 per second and is clamped to between 0.1 and speed; from 0.1
		// it reaches a cap of 6 in about half a second, and it drops straight to 3 when the cap
		// halves.
		current_speed = Mathf.Clamp(current_speed + 12 * Time.deltaTime, 0.1f, speed);
	}
	void FixedUpdate()
	{
		if(GameObject.FindWithTag("jellyHob")){
			speedrun(speedtilt/2);
		}else{
			speedrun(speedtilt);
		}
		walkl();
		//lock in scrol up for start game and just accelero meter
		if(lockBoat){
			if (grounded)
			{
				moveDirection = transform.TransformDirection(moveDirection);
				moveDirection.x = -1 * Input.acceleration.y;
				moveDirection *= current_speed;
				jumpCount = 0;
			}
			// filter moves 3 times deltaTime of the way toward moveDirection each step, which
			// smooths sudden tilts.
			filter = Vector3.Lerp(filter, moveDirection, 3 * Time.deltaTime);
			moveDirection = (filter) * Time.deltaTime;
			moveDirection.y -= (gravity) * Time.deltaTime;
			CharacterController controller = GetComponent<CharacterController>();
			
			// The displacement is filter times deltaTime, multiplied here by current_speed once
			// more.
			CollisionFlags flags = controller.Move(moveDirection * current_speed);
			grounded = ((flags & CollisionFlags.CollidedBelow) != 0);
		}
	}
	
	/// <summary>
	/// Only the first call after landing sets the vertical speed, and the count is clamped at 2.
	/// </summary>
	void jump() {
		++jumpCount;
		jumpCount = Mathf.Clamp(jumpCount, 0, 2);
		if(jumpCount == 1)
		{
			moveDirection.y = JumpForce;
		}
	}
	void jumpper(){
		++jumpCount;
		jumpCount = Mathf.Clamp(jumpCount, 0, 3);
		
	}
}
