/*
 * Acts as a projectile that flies along its local up axis at 50 units per second and is removed
 * above world y 20. Each enemy it touches takes its damage and spawns EffSound.
 */
using UnityEngine;

public class limitedBreak : MonoBehaviour {

	public GameObject EffSound; 
	public float Speed = 10.0f;
	public float damage = 9999;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// The speed is a fixed 50 units per second.
	transform.Translate(Vector3.up * Time.deltaTime  * 50);
		if (transform.position.y > 20){
			
			Destroy(gameObject);
			}

	}
	void OnTriggerEnter ( Collider col ){
	
	if( col.gameObject.tag == "enemy" ){
	
			col.SendMessage ("ApplyDamage" , damage );
			Instantiate (EffSound , transform.position , transform.rotation );
			
			
			}
			}
}
