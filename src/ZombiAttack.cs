/*
 * Runs an enemy that faces the player and idles in pattern 1. On trigger contact with the player
 * it plays Attack1, stops its MovementStraightEnemy and sends ApplyDamage. One second later it
 * switches to pattern 2, where it spawns Effdie at dieTri and destroys itself once Attack2 is not
 * playing.
 */
using UnityEngine;
using System.Collections;

public class ZombiAttack : MonoBehaviour {
	public MovementStraightEnemy _Move;
	public float damage = 1;
	public GameObject Effdie;
	public int patten = 1;
	public Transform dieTri; 
	
		// Use this for initialization
		void Start () {
		// _Move must be on the same object, because both trigger handlers set its speed.
		_Move = GetComponent<MovementStraightEnemy>();
		}
		
		// Update is called once per frame
		void Update () {
		switch ( patten){
			case 1:
			
			patten= 1;
			break;
			case 2:
			
			patten= 2;
			break;
			
		}
		
		if(patten == 1){
			
			transform.LookAt(GameObject.FindWithTag("player").transform);
			
			if (!animation.IsPlaying("Attack1")) {
			
			animation.Play("idle");
				
				}
			
			}

		if (patten == 2){
			
			
			
			if (!animation.IsPlaying("Attack2")) {
		Instantiate(Effdie,dieTri.position,transform.rotation);
		Destroy(gameObject);
				
				}
	
			}
			}
		
		
		
		
		/// <summary>
		/// As a coroutine, this waits one second after dealing damage before flee(1) moves the
		/// enemy into pattern 2.
		/// </summary>
		IEnumerator  OnTriggerEnter ( Collider col  ){
			if(col.gameObject.tag == "player"){
			animation["Attack1"].speed = 2;
			         animation.Play ("Attack1");
					_Move.speed = 0;
					col.SendMessage  ( "ApplyDamage", damage  );
			yield return new WaitForSeconds(1);
				flee(1);
				   }
			}
		/// <summary>
		/// Keeps the attack animation playing and movement stopped for as long as the player stays
		/// inside the trigger.
		/// </summary>
		void OnTriggerStay ( Collider col  ){
			if(col.gameObject.tag == "player"){
			animation["Attack1"].speed = 2;
						animation.Play ("Attack1");
					_Move.speed = 0;	   }
				
			}
		void flee (int _flee){
			if(_flee == 1){
				patten = 2;
				}
			
			}

}
