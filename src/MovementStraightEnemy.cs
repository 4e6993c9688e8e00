using UnityEngine;
 
public class MovementStraightEnemy : MonoBehaviour {
	public float speed;
	public Vector3 _mo;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(transform.position.y < 0){
		}
		transform.Translate(Vector3.back * speed * Time.deltaTime);
		
		// Moves along its local back axis and is destroyed once its world z drops below -5.
		if(transform.position.z < -5)Destroy(gameObject);
	}
	void OnTriggerStay(Collider thing){
		if(thing.gameObject.tag=="Box"){
		}
	}
}
