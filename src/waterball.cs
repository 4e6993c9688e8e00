/*
 * Moves a projectile toward negative z at Speed units a second, held at y 1. It damages anything
 * tagged player on contact, leaves a spark, and is destroyed past z -12.
 */
using UnityEngine;

public class waterball : MonoBehaviour {
	public float Speed = 10.0f;

	public float damage = 1.0f;

	public GameObject EffSparkMachine;

	void Awake() {

	}

	void OnTriggerEnter(Collider col) {
	
		if(col.gameObject.tag == "player") {
			col.SendMessage("ApplyDamage",damage);
			Instantiate(EffSparkMachine, transform.position, transform.rotation);
			Destroy(gameObject);
		}
	}

	void Update() {
		
		transform.Translate(Vector3.forward * -Speed * Time.deltaTime);	
		
		if(transform.position.z < -12) {
			Destroy(gameObject);
		}
		
		Vector3 tmep = transform.position;
		tmep.y = 1;
		transform.position = tmep;
	}
}
