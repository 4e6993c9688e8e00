using UnityEngine;
 
public class MovementStraightAmmo : MonoBehaviour {
	public float speed;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(Vector3.forward * speed * Time.deltaTime);
		// Destroyed once its world z drops below -5.
		if(transform.position.z < -5)Destroy(gameObject);
		
	}
}
