/*
 * Moves a CharacterController along world x from on-screen buttons and handles jumps and gravity.
 * In LateUpdate, a stationary touch runs walkl, which raises current_speed toward runvul for the
 * left or right button. It also turns the body to 0 or 180 degrees, sets directionhit and tells
 * the main camera which side is active, and a lifted finger stops movement. The method then
 * rebuilds velocity on the ground and lets a beginning touch call jump once timejump is below
 * zero. It applies gravity, moves the controller, reads grounded from the collision flags, pins z,
 * and adjusts air speed from a ground raycast. The static directionhit and aniRun are shared with
 * other scripts.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(CharacterController))]
public class Btwalk : MonoBehaviour {

public int jumpCount = 0;
public float JumpForce = 8;   
public GUITexture walkRButton;
public GUITexture walkLButton;
public GUITexture jumpButton;

private bool jumpHitTest;   
private bool RunLHitTest;     //using for Walk Left
private bool RunRHitTest;	//using for Walk Right
private float RunSpeed = 5.0f;//speed
	public float ForwardSpeed = 3 ; //speed for move 

[System.NonSerialized]
public static int directionhit = -1;
[System.NonSerialized]
public static bool ZaxisOn = true;
public int direction = -1;

public float current_speed;
[System.NonSerialized]
public static bool aniRun = false;

public float hSpeed = 5;
public float dSpeed = 5;

// Movement vars:
public float speed = 6.0f;
public float jumpSpeed = 8.0f;
public float gravity = 20.0f;
public float timejump = 0;
public float runvul = 0;
private Vector3 moveDirection = Vector3.zero;
 private bool grounded = false;
 
 private Transform activePlatform;
 private Vector3 activeLocalPlatformPoint;
 private Vector3 activeGlobalPlatformPoint;
 private Vector3 lastPlatformVelocity;
		
		
		

		
	public void Awake () {
		// runvul is the top speed that walkl clamps current_speed to.
		speedrun(8);
		ZaxisOn = true ;
		
		
	}
	
	 public void Start () {
		  // Ties the jump clip to JumpForce: at the default 8 it plays at 3.5/8 = 0.4375 speed.
		  animation["jump"].speed = 1 /(JumpForce/3.5f);
		}
		
		 public void OnGUI (){
		
		}
		
		public Vector2 return_real_axis() {
        	Vector2 axis = new Vector2();
			return axis ;
			}
			
			public void speedrun (int fast){
			
				runvul = fast ; //set speedrun vulture
				
			
			}
		
		/// <summary>
		/// Once downward speed passes 8, about 0.8 seconds after an 8-unit launch under gravity 20,
		/// the air clip takes over.
		/// </summary>
		public void fall (float downair){
			 	if(downair < -8){
					
					 animation.CrossFade("air");
	    				 animation.Stop("jump2");
				}
		
		}
		
		
	public void Update() {
	timejump -= Time.deltaTime;
    
		    
		     
	} 
	
	
	
	//walking 
	 public void walkl(){
	GameObject mainCamera = GameObject.FindWithTag("MainCamera");
			 
			  
			   		if (RunLHitTest)			   
			   	 {
			   	 mainCamera.SendMessage("Acontrol",1);
			   	 mainCamera.SendMessage("Dcontrol",0); 
			   	 SendMessage("CloseBag",true);
				 	// Speed rises 12 units per second from at least 0.1. At 60 frames per second
				 	// that is 0.2 per frame, reaching runvul 8 in about 40 frames.
				 	current_speed = Mathf.Clamp(current_speed + 12 * Time.deltaTime, 0.1f, runvul);
				 	 
				 	 // direction stays -1 for both buttons and the y rotation sets the way:
				 	 // TransformDirection turns local (-1,0,0) into world -x at 0 degrees and
				 	 // world +x at 180.
				 	 direction = -1;
				 	 directionhit = -1; 
				 
	 			var RotNow = transform.eulerAngles;
				RotNow.y = 0;
				transform.eulerAngles = RotNow ;	 
				
				
				
				 if (aniRun&&grounded) animation.CrossFade("run");
				 	
					 
			   	 }
			   	 
			   	 if (RunRHitTest)			   
			   	 {
			   	 	mainCamera.SendMessage("Dcontrol",1);
			   	 	mainCamera.SendMessage("Acontrol",0);
			   	 	SendMessage("CloseBag",true);
				 	current_speed = Mathf.Clamp(current_speed + 12 * Time.deltaTime, 0.1f, runvul);
				 	
				 	direction = -1;
				 	directionhit = 1;
				 	
	 			var RotNow1 = transform.eulerAngles;
				RotNow1.y = 180;
				transform.eulerAngles = RotNow1 ;	 
				
				
				 if (aniRun&&grounded) animation.CrossFade("run");
				 
				
				 
			   	 }
			   	 
		
		 }
		 
		 
		 
		 
		 /// <summary>
		 /// The argument is ignored, so any call stops the character.
		 /// </summary>
		 public void canwalk(bool at) {
		 
		 	current_speed = 0;
		 
		 
		 }
		 
		 
		
		
		
		 public void LateUpdate () {
		        // iphone touches
		 foreach (Touch iPhoneTouch in Input.touches) {
    		 // Both flags are overwritten for each touch, so walkl acts on the touch currently in
    		 // the loop.
    		 RunLHitTest = walkLButton.HitTest(iPhoneTouch.position);
    		 RunRHitTest = walkRButton.HitTest(iPhoneTouch.position);
    		  
				
				if(iPhoneTouch.phase == TouchPhase.Stationary){
					
    				
 					aniRun = true;
    				walkl();
				 
				
				}
				// Lifting a finger from either button, or lifting the only finger on screen, stops
				// movement.
				if (iPhoneTouch.phase == TouchPhase.Ended && (RunLHitTest || RunRHitTest || Input.touchCount == 1)){
				
				current_speed = 0;
				
				}
					 
    	      }
    	       

    	       if (!animation.IsPlaying("jump") && !animation.IsPlaying("jump2") && current_speed <= 0){
     		 		animation.CrossFade("idle");

	}
    
    
    
    
    
    	

    
   				 // Horizontal velocity is rebuilt only on the ground, which also clears the jump
   				 // count; in the air the last moveDirection carries over, apart from the raycast
   				 // changes below.
   				 if (grounded) {
					 
					moveDirection = new Vector3 (direction,0,0);
            		moveDirection = transform.TransformDirection(moveDirection);
            		moveDirection *= current_speed;
            		jumpCount = 0;
		}
    	        
		 foreach (Touch iPhoneTouch1 in Input.touches) {
    		jumpHitTest = jumpButton.HitTest(iPhoneTouch1.position);
			
				// timejump is set to 0.2 by a first jump and spaces out the calls; jump itself
				// still checks jumpHitTest from this touch.
				if(iPhoneTouch1.phase == TouchPhase.Began && timejump <0){
     	   			
     	   			  animation.Stop("run");
     	   			  
     	   			 
     	   			
       				 	jump();
				}
		}
    	
    	   
	   
		  // Gravity builds up while airborne. On the ground y was just reset, so it holds one
		  // frame of gravity and keeps the controller pressed down so that CollidedBelow is
		  // reported.
		  moveDirection.y -= gravity * Time.deltaTime;
            CharacterController controller = GetComponent<CharacterController>();
            CollisionFlags flags = controller.Move(moveDirection * Time.deltaTime);
			grounded = (flags & CollisionFlags.CollidedBelow) != 0;
			
			if(ZaxisOn == true){
			Vector3 ZPos = transform.position;
			// A range of 0 to 0 pins z at 0, keeping the character on a flat plane.
			ZPos.z = Mathf.Clamp(transform.position.z, 0 , 0);
			transform.position = ZPos;
			}
			
		 fall (moveDirection.y);
		
		
				
		
			
			
			
		
    
    RaycastHit hit;
			
			 if (Physics.Raycast (transform.position , -Vector3.up, out hit)){
			   var distance = hit.distance;
			 
			  // More than 0.8 above the ground, x speed is set in world space directly. After a
			  // double jump it becomes directionhit times (2 + current_speed/2), so speed 8 gives
			  // 6.
			  if(distance>0.8f)moveDirection.x = directionhit * current_speed;
			   if(jumpCount == 2) moveDirection.x = directionhit * 2 + directionhit * current_speed/2;
			   
			   if (distance < 0.126f) animation.Stop("air");
			
}

    
}


 public void jump () {
    		if(jumpHitTest){
    		
    		 	jumpCount +=1;
    		
    		  SendMessage("CloseBag",true);
			    		
			   // Counts 1 and 2 both launch with JumpForce, and 3 does nothing until a grounded
			   // frame resets the count.
			   jumpCount = Mathf.Clamp(jumpCount ,0,3);
			  
			
          
		   if(jumpCount == 1){
            	 timejump = 0.2f;
            	 
            	  aniRun = false;
            	  
          		 
            	  
					animation.Play("jump");
					moveDirection.y = JumpForce;
					
					  
					
           
            }
            
            else if(jumpCount == 2){
           
          		  aniRun = false;
          		
				  animation.Play("jump2");
				  moveDirection.y = JumpForce;
				  
				  
				  
				  }else if(jumpCount ==3){
				 
				  
				  }
            
            }
          }
          
          public void jumpCounting(int num){	
          
          	if(num == 1){
          	
          		
          	
          	}
          	
          	if(num == 2){
          
            }
          
          }
			public void OnTriggerExit(Collider hit){
			
				
				if(hit.gameObject.tag == "floorfly"){
					GameObject SearchPlayer = GameObject.FindWithTag("player");
					SearchPlayer.transform.parent = null;
					Debug.Log("unhit");
   					
					}
			
			}
			
			/// <summary>
			/// While inside a floorfly trigger, the player is parented to it so that it is carried
			/// along, and OnTriggerExit unparents it.
			/// </summary>
			public void OnTriggerStay(Collider hit){
			
				
				if(hit.gameObject.tag == "floorfly"){
					GameObject SearchPlayer = GameObject.FindWithTag("player");
					SearchPlayer.transform.parent = hit.transform;
					Debug.Log("hit");
					
   					
					}
			
			}
}
