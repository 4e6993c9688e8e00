using UnityEngine;
 
public class MovementSnake : MonoBehaviour {
	//interval
	public int spaceX;
	//speed
	public int spin;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 position = transform.position;
		// Sets x absolutely rather than adding, so x swings within ±spaceX; spin sets the rate.
		position.x = Mathf.Sin(1 + Time.time * spin) * spaceX;
		transform.position = position;
	}
}
