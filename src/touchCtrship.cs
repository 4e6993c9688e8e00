/*
 * Turns the object about its y axis as the first finger drags sideways.
 */
using UnityEngine;
[System.Serializable]
public class touchCtrship : MonoBehaviour {

	public float speed=0.1f;
	
	
	void Update () {
		if (Input.touchCount > 0) {
			if (Input.GetTouch (0).phase == TouchPhase.Moved) {
			
				Vector3 d = Input.GetTouch (0).deltaPosition;
				// A 20-pixel drag right with speed 0.1 rotates by -2 degrees.
				transform.Rotate (0, -d.x * speed, 0);
			}
		}
	}
}
