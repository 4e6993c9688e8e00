using UnityEngine;

public class DestroyState : MonoBehaviour {
	public Transform target;
	// Use this for initialization
	void Start (){}
	
	// Update is called once per frame
	void Update (){}
	
	void 		OnTriggerEnter (Collider col)
	{
		// state objects also trigger spwan on target.
		if (col.gameObject.tag == "state") {
						
			target.SendMessage("spwan", 1);
			Destroy (col.gameObject);

		} else if (col.gameObject.tag != "SpeedState") {
			Destroy (col.gameObject);
							}
	}
}
