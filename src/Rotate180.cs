using UnityEngine;

public class Rotate180 : MonoBehaviour {

	public float speed = 180;

	// Update is called once per frame
	void Update () {
		// speed is in degrees per second about Y, so 180 gives a half turn each second.
		transform.Rotate(0, speed * Time.deltaTime, 0);
	}
}
