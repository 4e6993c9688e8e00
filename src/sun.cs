using UnityEngine;

public class sun : MonoBehaviour {

public float speed = -1.0f;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// Rotates speed degrees every frame, so spin rate follows frame rate.
	transform.Rotate(0,0,speed);
	}
}
