/*
 * Moves an object right, back or left for direction 0, 1 or 2. Once timer seconds have passed
 * since Start, direction is forced to 1 at speed 6, and the object destroys itself after passing z
 * -5.
 */
using UnityEngine;
 
public class MovementSideEnemy : MonoBehaviour {
	public float speed;
	public int direction;
	public float timecount;
	public float timer;
	// Use this for initialization
	void Start () {
	timecount = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		switch (direction)
		{
			case 0:
			transform.Translate(Vector3.right * speed * Time.deltaTime);
			break;
			case 1:
				speed = 6;
				transform.Translate(Vector3.back * speed * Time.deltaTime);
			break;
			case 2:
				transform.Translate(Vector3.left * speed * Time.deltaTime);
			break;
		}
		if(Time.time - timecount > timer){
			direction = 1;
		}
		if(transform.position.z < -5)Destroy(gameObject);
	}
}
