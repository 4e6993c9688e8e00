using UnityEngine;

public class rollAxe : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns 20 degrees per frame, so spin speed follows frame rate.
		transform.Rotate(20,0,0);
	}
}
