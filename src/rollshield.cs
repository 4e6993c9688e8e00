using UnityEngine;

public class rollshield : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Ten degrees about y per frame, faster at higher frame rates.
		transform.Rotate(0,10,0);
	}
}
