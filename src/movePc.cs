/*
 * Moves the object with the arrow keys in world space and tilts it while it moves sideways.
 * dontMove sets the speed to 0 for one second. Update counts timee down and restores the speed
 * captured in Awake once timee goes negative.
 */
using UnityEngine;

[System.Serializable]
public class movePc : MonoBehaviour {
	private Vector3 eulers = Vector3.zero;
	public float movementSpeed = 1;
	public float jumpSpeed = 1;
	public float superPowerSpeed = 15;
	public float superPowerDuration = 0.5f;
	private float timeStart;
	private float currentTime;
	private bool superPowerMode = false;
	private bool dead = false;
	private float timee;
	private float startSpeed;
	void Awake () {
	                  eulers = transform.eulerAngles;
	                  startSpeed = movementSpeed;
	}
	
	void Update () {
	       if(movementSpeed == 0)	{
			Quaternion stopRotation = transform.rotation;
			// Tilt is set by writing the quaternion z component directly: 0 levels the object,
			// while -0.11 and 0.11 lean it for right and left.
			stopRotation.z = 0;
			transform.rotation = stopRotation;
			}
		if(Input.GetKey(KeyCode.RightArrow)){
			
			transform.Translate(-Vector3.left * movementSpeed*Time.deltaTime,Space.World);
			Quaternion rightRotation = transform.rotation;
			rightRotation.z = -0.11f;
			transform.rotation = rightRotation;
		}else{
		    Quaternion levelRotation = transform.rotation;
		    levelRotation.z = 0;
		    transform.rotation = levelRotation;
		}
		// Runs after the right-key branch, which levels the rotation whenever right is not held,
		// so the left tilt is applied on top of a level rotation.
		if(Input.GetKey(KeyCode.LeftArrow)){
			
			transform.Translate(-Vector3.right * movementSpeed*Time.deltaTime,Space.World);
			Quaternion leftRotation = transform.rotation;
			leftRotation.z = 0.11f;
			transform.rotation = leftRotation;
			transform.Rotate(0,0,-1);
		}
		if(Input.GetKey(KeyCode.UpArrow)){
			
			// Up moves toward negative world z and Down toward positive z.
			transform.Translate(Vector3.forward * movementSpeed*Time.deltaTime*-1,Space.World);
		}
		if(Input.GetKey(KeyCode.DownArrow)){
			
			transform.Translate(Vector3.forward * movementSpeed*Time.deltaTime*1,Space.World);
		}
		
		// While timee is at least 0 the speed stays as set, so after dontMove the object stands
		// still for about one second. After that, every frame resets movementSpeed to startSpeed.
		timee-=1*Time.deltaTime;
		if(timee >= 0) {}
		else
		movementSpeed = startSpeed;
	}
	void dontMove()
	{
		movementSpeed = 0;
		timee = 1;
	}

}
