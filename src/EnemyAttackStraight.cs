/*
 * Decides per enemy when to attack by matching the object's exact name. Once the enemy's z
 * position falls below a limit set for that name, attack plays _Character's attack clip at
 * intervals set by machineFreq, and until then idle plays. Some enemies never attack from Update
 * and instead react to touching the player in OnTriggerEnter.
 */
using UnityEngine;

public class EnemyAttackStraight : MonoBehaviour {
	public string _name;
	public float machineFreq = 1.0f;
	private float lastShot;
	public GameObject _Character;
	public bool RandomFire;
	public float[] NumRandomFire;
	// Use this for initialization
	void Start () {
	
	}
	void Fire () {
		lastShot = Time.time;
		_Character.animation.Play("attack");
	}
	// Update is called once per frame
	void Update () {
		// Names must match exactly, including the (Clone) suffix Unity gives instantiated copies.
		// lobster and bamboo_green match only objects with those plain names.
		if(gameObject.name =="FishBlade(Clone)"){
			if(transform.position.z < 30){
				attack();
			}else{
				_Character.animation.Play("idle");
			}
		}
		if(gameObject.name == "smallfish(Clone)"){
			if(transform.position.z < 30){
				attack();
			}else{
				_Character.animation.Play("idle");
			}
		}
		if(gameObject.name == "croco(Clone)"){
			if(transform.position.z < 36){
				attack();
			}else{
				_Character.animation.Play("idle");
			}
		}
		if(gameObject.name == "pirateship2(Clone)" || 
		   gameObject.name == "pirateship4(Clone)"){
			if(transform.position.z < 60){
				attack();
			}else{
				_Character.animation.Play("idle");
			}
		}
		if(gameObject.name == "lobster"){
			if(transform.position.z < 45){
				attack();
			}else{
				_Character.animation.Play("idle");
			}
		}
		if(gameObject.name == "eyeshark(Clone)"){
			if(transform.position.z < 30){
				attack();
			}else{
				_Character.animation.Play("idle");
			}
		}
		// bamboo_green, micro_cow, icewolf and mummy do nothing below their limit, because their
		// attack comes only from player contact.
		if(gameObject.name == "bamboo_green"){
			if(transform.position.z < 50){
			}else{
				_Character.animation.Play("idle");
			}
		}
		if(gameObject.name =="seahorse(Clone)"){
			if(transform.position.z < 50){
				attack();
			}else{
				_Character.animation.Play("idle");
			}
		}
		if(gameObject.name == "pirateship1(Clone)" || 
		   gameObject.name == "pirateship5(Clone)"){
			if(transform.position.z < 50){
				attack();
			}else{
				_Character.animation.Play("idle");
			}
		}
		if(gameObject.name == "unicorn(Clone)"){
			if(transform.position.z < 50){
				attack();
			}else{
				_Character.animation.Play("idle");
			}
		}
		if(gameObject.name == "Rooster_red(Clone)"){
			if(transform.position.z < 50){
				attack();
			}else{
				_Character.animation.Play("idle");
			}
		}
		if(gameObject.name == "Rooster_blue(Clone)"){
			if(transform.position.z < 50){
				attack();
			}else{
				_Character.animation.Play("idle");
			}
		}
		if(gameObject.name == "drago(Clone)"){
			if(transform.position.z < 50){
				attack();
			}else{
				_Character.animation.Play("idle");
			}
		}
		if(gameObject.name == "Ghost(Clone)"){
			if(transform.position.z < 70){
				attack();
			}else{
				_Character.animation.Play("idle");
			}
		}
		if(gameObject.name == "pirateship3(Clone)"){
			if(transform.position.z < 50){
				attack();
			}else{
				_Character.animation.Play("idle");
			}
		}
		if(gameObject.name == "micro_cow(Clone)"){
			if(transform.position.z < 50){
			}else{
				_Character.animation.Play("idle");
			}
		}
		if(gameObject.name == "icewolf(Clone)"){
			if(transform.position.z < 15){

			}else{
				// Idle runs at four times speed while these enemies are still beyond their limit.
				_Character.animation["idle"].speed = 4;
				_Character.animation.Play("idle");
			}
		}
		if(gameObject.name == "mummy(Clone)"){
			if(transform.position.z < 10){
				
			}else{
				_Character.animation["idle"].speed = 4;
				_Character.animation.Play("idle");
			}
		}
		if(gameObject.name == "skeleton(Clone)" || 
		   gameObject.name == "skeleton 1(Clone)" ||
		   gameObject.name == "skeleton 2(Clone)"){

			if(transform.position.z < 25){
				attack();
			}else{
				_Character.animation["idle"].speed = 4;
				_Character.animation.Play("idle");
			}
		}

	}
	void attack () {
		// With RandomFire on, a new interval between NumRandomFire[0] and NumRandomFire[1] is
		// drawn on every call, so the array needs two entries. Fire runs once Time.time passes
		// lastShot plus that interval.
		if (RandomFire){
			machineFreq = Random.Range(NumRandomFire[0], NumRandomFire[1]);
		}
		if (Time.time > lastShot + machineFreq) {
			Fire();
		}
	}
	void OnTriggerEnter(Collider other){
		if(other.gameObject.tag == "player"){
			// The jellyfish removes its Rotate180 component and sends attack2 with 4. In
			// EnemyFireStraight, that drops a waterball below the player, parents it there and
			// destroys this enemy.
			if(gameObject.name == "Jellyfish(Clone)"){
				Rotate180 rotate = GetComponent<Rotate180>();
				Destroy(rotate);
				SendMessage("attack2",4);
			}
			if(gameObject.name == "bamboo_green"){
				attack();
			}
			if(gameObject.name == "micro_cow(Clone)"){
				attack();
			}
			if(gameObject.name == "icewolf(Clone)"){
				// MovementNearBite is switched off first, and then the attack clip plays at four
				// times speed.
				MovementNearBite movement = GetComponent<MovementNearBite>();
				movement.enabled = false;
				_Character.animation["attack"].speed = 4;
				_Character.animation.Play("attack");
			}
			if(gameObject.name == "mummy(Clone)"){
				MovementNearBite movement = GetComponent<MovementNearBite>();
				movement.enabled = false;
				_Character.animation["attack"].speed = 4;
				_Character.animation.Play("attack");
			}
		}
	}
}
