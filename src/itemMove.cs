/*
 * Moves the object toward negative z at speed units per second and destroys it once its z drops
 * below 1.
 */
using UnityEngine;

public class itemMove : MonoBehaviour {
	
	public float speed = 10.0f;
	// Use this for initialization
	void Start () {
	

	}
	void Update(){
	
	transform.Translate( Vector3.back * Time.deltaTime * speed );
	if (transform.position.z < 1){
			Destroy (gameObject);
		}

	}
}
