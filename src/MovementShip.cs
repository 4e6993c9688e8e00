/*
 * Moves a ship sideways on a CharacterController using screen touches. On each physics step, a
 * stationary touch on the left or right half of the screen sets the static direction and
 * current_speed and plays the "L" or "R" clip on "warship_joint"; ending or cancelling a touch
 * sets the speed to 0. While the ship is grounded, its horizontal velocity is rebuilt from
 * direction and current_speed, and gravity builds up otherwise. The top speed comes from the
 * static speedShip and is halved while any object tagged "jellyHob" exists.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(CharacterController))]
public class MovementShip : MonoBehaviour
{
	public float distWeight;
	public int jumpCount;
	public GUITexture walkRButton;
	public GUITexture walkLButton;
	bool RunLHitTest;
	bool RunRHitTest;
	public static float current_speed;//move speed
	bool grounded;
	public float speed;//max speed
	//move and touch camera pan zoom setting
	public Vector3 orbitSpeed = Vector3.zero;
	public float orbitScreenToWorldRatio = 1.0f;
	public float JumpForce = 8f;//jump speed
	public float gravity = 20f;
	public static int direction = -1;//-1=Left, 1=right
	public static int directionhit = -1;//-1=Left, 1=right
	public int ctr;
	public static float speedShip;
	Vector3 moveDirection = Vector3.zero;
	
	void Update()
	{
	}
	
	void Awake()
	{
		speedrun(MovementShip.speedShip);
		MovementShip move_but=gameObject.GetComponent<MovementShip>();
		// A saved "saveCtr" of 0 keeps this component running and any other value disables it;
		// MovementShipTilt runs only when the value is 1.
		ctr = PlayerPrefs.GetInt("saveCtr");
		if(ctr!=0){
			move_but.enabled = false;
		}
		
	}
	
	void Start () {
	} 
	void speedrun(float fast)
	{
		speed = fast;
	}
	void OnGUI ()
	{
	}
	void walkl(){
		if(RunLHitTest)
		{
			direction = -1;
			MovementShip.directionhit = MovementShip.direction;
			var aniComJoint = GameObject.Find("warship_joint");
			aniComJoint.animation.Play("L");
			current_speed = speed;
		}
		if(RunRHitTest)
		{
			direction = 1;
			MovementShip.directionhit = MovementShip.direction;
			var aniComJoint = GameObject.Find("warship_joint");
			aniComJoint.animation.Play("R");
			current_speed = speed;	
		}
	}
	void canwalk(Boolean at){
		current_speed = 0;
	}
	void FixedUpdate()
	{
		var aniIdle = GameObject.Find("warship_joint");
		// The idle crossfade starts only when neither turn clip is playing, so a turn clip always
		// finishes first.
		if(!aniIdle.animation.IsPlaying("L") && !aniIdle.animation.IsPlaying("R")){
			aniIdle.animation.CrossFade("idle", 0.2f);
		}
		if(GameObject.FindWithTag("jellyHob")){
			speedrun(MovementShip.speedShip/2);
		}else{
			speedrun(MovementShip.speedShip);
		}
		foreach (Touch touch in Input.touches) {
			// This rectangle starts at x 0; on a 1280-wide screen rL spans 0 to 640 and rR spans
			// 640 to 1280. Both flags are overwritten for each touch, so with several touches the
			// last one in the list decides.
			Rect rL = new Rect(Screen.width - Screen.width, 0, Screen.width/2 ,Screen.height);
			Rect rR = new Rect((Screen.width/2), 0, Screen.width/2 ,Screen.height);
			RunLHitTest = rL.Contains(touch.position);
			RunRHitTest = rR.Contains(touch.position);
			//hits via screen half
			
			if(touch.phase == TouchPhase.Stationary){
				walkl();//left right move
			}
			if(touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled){
				current_speed = 0;
			}
		}
		// Only grounded steps rebuild the horizontal velocity, so in the air the last velocity is
		// kept; landing also resets jumpCount to 0.
		if (grounded)
		{
			moveDirection = new Vector3(direction, 0, 0);
			moveDirection = transform.TransformDirection(moveDirection);
			moveDirection *= current_speed;
			jumpCount = 0;
		}
		moveDirection.y -= (gravity) * Time.deltaTime;
		CharacterController controller = GetComponent<CharacterController>();
		
		CollisionFlags flags = controller.Move(moveDirection * Time.deltaTime);
		// grounded comes from this step's collision flags and is read on the next step.
		grounded = ((flags & CollisionFlags.CollidedBelow) != 0);
	}
	
	/// <summary>
	/// Only the first call after landing sets the vertical speed to JumpForce; later calls just
	/// raise the count, which is clamped at 3 until a grounded step resets it.
	/// </summary>
	void jump() {
		++jumpCount;
		jumpCount = Mathf.Clamp(jumpCount, 0, 3);
		if(jumpCount == 1)
		{
			moveDirection.y = JumpForce;
			grounded = false;
		}
	}
	/// <summary>
	/// Sends "CloseBag" with true to this object's components and raises jumpCount without
	/// launching.
	/// </summary>
	void jumpper(){
		++jumpCount;
		gameObject.SendMessage("CloseBag", true);
		jumpCount = Mathf.Clamp(jumpCount, 0, 3);
		
	}
}
