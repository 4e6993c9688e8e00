using UnityEngine;

public class rollammo : MonoBehaviour {
	public int speedRoll = 20;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns speedRoll degrees about z per frame, tied to frame rate.
		transform.Rotate(0, 0,speedRoll);
	}
}
