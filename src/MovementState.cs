using UnityEngine;
 
public class MovementState : MonoBehaviour {
	public static float speed = 15;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(-Vector3.forward * Time.deltaTime*speed,Space.World);
	}
	/// <summary>
	/// Speed is static and shared by all instances; wave 1 climbs toward 20, waves 2 and 9 sink
	/// toward 10 and 5.
	/// </summary>
	void Speed(float wave){
		if(wave==2 && speed > 10){
			speed -= 3 * Time.deltaTime;
		}
		if(wave==1 && speed < 20){
			speed += 3 * Time.deltaTime;
		}
		if(wave==9 && speed > 5){
			speed -= 3 * Time.deltaTime;
		}
	}
}
