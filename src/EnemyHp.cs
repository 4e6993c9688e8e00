/*
 * Tracks an enemy's health; the damage message that brings it to zero or below credits kill, score
 * and money once, then replaces the enemy with deadEff.
 */
using UnityEngine;

public class EnemyHp : MonoBehaviour {
	public float HpEnemy = 3;
	public int score;
	public int money;
	public GameObject deadEff;
	private bool dead;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void ApplyDamage (float damage){
		if(dead)
			return;
		HpEnemy -= damage;
		if(HpEnemy <= 0){
			HpEnemy = 0;
			// HpEnemy 3 takes two 1.5 hits to die; dead then blocks any further credit, and both
			// controllers' static totals are credited.
			dead = true;
			GamePlayControllerBoss1.killall += 1;
			GamePlayControllerBoss1.killState += 1;
			GamePlayControllerBoss1.gotscoreState += score;
			GamePlayControllerBoss1.gotmoneyState += money;
			
			GamePlayController.killall += 1;
			GamePlayController.killState += 1;
			GamePlayController.gotscoreState += score;
			GamePlayController.gotmoneyState += money;
			
			Instantiate(deadEff, transform.position, transform.rotation);
			Destroy(gameObject);
		}
	}
	
	void ApplyDamagePlayer (float damage){
		ApplyDamage(damage);
	}
}
