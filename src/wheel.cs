/*
 * Turns this object about z from the MovementShip speeds and the device's y tilt, weighting the
 * tilt term five times as much.
 */
using UnityEngine;

public class wheel : MonoBehaviour {
	
	public float Dir = 1;
	private float speed = 60;
	
	void Start () {
	
	}
	
	void Update () {
		transform.Rotate(-1 * MovementShip.direction * MovementShip.current_speed /2f * speed * Vector3.forward * Time.deltaTime);
		
		
		transform.Rotate(1 * Input.acceleration.y * MovementShipTilt.current_speed /2f *speed*5 * Vector3.forward * Time.deltaTime);
	}
}
