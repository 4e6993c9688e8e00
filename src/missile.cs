/*
 * Acts as an enemy missile that flies forward in its own space. While above y 10 and beyond z 20
 * it turns to face the player. It climbs while beyond z 40 and below y 20, and otherwise sinks at
 * 1 unit per second down to y 1. It damages and sparks on touching the player and is destroyed
 * once z falls below 1.
 */
using UnityEngine;

public class missile : MonoBehaviour {
	public float Speed;
	public float SpeedY;
	GameObject player;
	public GameObject EffSparkMachine;
	public  float damage =1;
	// Use this for initialization
	void OnTriggerEnter ( Collider col ){
	if(col.gameObject.tag =="player"){
			
			col.SendMessage("ApplyDamage",damage);
			Instantiate(EffSparkMachine,transform.position,transform.rotation);
			}
		}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The player is looked up by tag every frame, so a missing player object makes LookAt fail
		// once the turn conditions hold.
		player = GameObject.FindWithTag("player");
		if(transform.position.y > 10){
			if(transform.position.z>20){
			    transform.LookAt(player.transform);
			}
			}

		// -1 * Vector3.back is Vector3.forward, so the missile travels along its local forward
		// axis.
		transform.Translate(-1 * Vector3.back * Speed * Time.deltaTime);
			if(transform.position.z>40 && transform.position.y<20){
			transform.Translate(Vector3.up * SpeedY * Time.deltaTime);
			}else{
			// SpeedY is overwritten with 1 the first time the climb conditions fail, so its
			// inspector value affects only the climb before that.
			SpeedY = 1;
			if(transform.position.y > 1){		
			transform.Translate(-1 * Vector3.up * SpeedY * Time.deltaTime);
			}
			}
		
		if (transform.position.z < 1){
			
			Destroy (gameObject);
			}
		
	}
}
