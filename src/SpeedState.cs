//used to control game speed while camera chase act need speed object
//attach this script to prefab maps/speed
using UnityEngine;
//giving speed then sent to fuction and camera chase scr
public class SpeedState : MonoBehaviour {
	public int speed=2;//give speed 2 -> medium speed
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	//when jake still walk touch speedstate
	void OnTriggerStay(Collider state){
		//state string learning this means any command fuction you send from gameobject
		if(state.gameObject.tag == "state2"){
			// Runs every frame of contact and calls Speed on each script of the state2 object,
			// such as MovementState.
			state.SendMessage("Speed",speed);
		}
	}
	
	//mandatory must have this one speed
	void Speed(float wave){
		// Values other than 1, 2 and 9 leave speed unchanged.
		if(wave==2){
			speed = 2;//speeding medium
		}
		if(wave==1){
			speed = 1;//speeding slow
		}
		if(wave==9){
			speed = 9;//speeding fast
		}
	}
}
