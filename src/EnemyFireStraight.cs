/*
 * Spawns projectile patterns for an enemy. attack2 receives a pattern number and instantiates
 * waterball, shootgun or missile prefabs at points in _waterball, mostly with yaw offsets from the
 * enemy's facing. Update keeps a reference to the object tagged player and, if LookAtPlayer is
 * set, turns the enemy toward it. Pattern 4 also needs that reference.
 */
using UnityEngine;
using System.Collections;

public class EnemyFireStraight : MonoBehaviour {
	public Transform player;
	public GameObject waterball;
	public GameObject shootgun;
	public GameObject missile;
	public Transform[] _waterball;
	public Quaternion _waterball1 ;
	public bool LookAtPlayer;
	void Awake(){
		player = GameObject.FindWithTag("player").transform;
	}
	void Update(){
		// A player reference that has become null stays null. Otherwise the player is searched for
		// again each frame.
		if(player == null) player = null;
			else player = GameObject.FindWithTag("player").transform;
		if(LookAtPlayer)
		transform.LookAt(player);
	}
	/// <summary>
	/// Numbers outside 1 to 10 spawn nothing. Pattern 8 uses index 6, so it needs seven points, and
	/// pattern 5 needs six.
	/// </summary>
	void attack2 (int at) {
		if(at == 1){
			Instantiate(waterball,_waterball[0].position, transform.rotation);

		}
		if(at == 2){
			Instantiate(waterball,_waterball[1].position, transform.rotation);
			Instantiate(waterball,_waterball[0].position, transform.rotation);
		}
		if(at == 3){
			Instantiate(waterball,_waterball[2].position, transform.rotation);
			Instantiate(waterball,_waterball[1].position, transform.rotation);
			Instantiate(waterball,_waterball[0].position, transform.rotation);
		}
		if(at == 4){
			// The ball is placed five units below the player's height and parented to the player
			// so it moves with them. Then this enemy is destroyed, which makes pattern 4 fire only
			// once.
			GameObject ball = Instantiate(waterball, transform.position, transform.rotation) as GameObject;
			ball.transform.position = new Vector3(ball.transform.position.x,
			                                         player.position.y-5,
			                                         ball.transform.position.z);
			ball.transform.parent = player.transform;
			
			Destroy(gameObject);
			
		}
		if(at == 5){
			// Fires nine pellets: four flat at yaw +5, +15, -15 and -5, four tilted by 6 degrees
			// at plus or minus 10, and one pitched by 10 down the middle.
			Instantiate(shootgun, _waterball[5].position, Quaternion.Euler(0, transform.eulerAngles.y+5, 0));
			
			Instantiate(shootgun, _waterball[1].position, Quaternion.Euler(0, transform.eulerAngles.y+15, 0));
			Instantiate(shootgun, _waterball[2].position, Quaternion.Euler(0, transform.eulerAngles.y-15, 0));
			Instantiate(shootgun, _waterball[3].position, Quaternion.Euler(0, transform.eulerAngles.y-5, 0));
			
			Instantiate(shootgun, _waterball[5].position, Quaternion.Euler(-6, transform.eulerAngles.y+10, 0));
			Instantiate(shootgun, _waterball[1].position, Quaternion.Euler(6, transform.eulerAngles.y+10, 0));
			Instantiate(shootgun, _waterball[2].position, Quaternion.Euler(6, transform.eulerAngles.y-10, 0));
			Instantiate(shootgun, _waterball[3].position, Quaternion.Euler(-6, transform.eulerAngles.y-10, 0));
			Instantiate(shootgun, _waterball[4].position, Quaternion.Euler(10, transform.eulerAngles.y, 0));
		}
		if(at == 6){
			
			// Random.Range(0,2) returns 0 or 1, so each side is chosen half the time. Integer
			// ranges exclude their top value, so Random.Range(10,15) gives 10 to 14.
			if(Random.Range(0,2) == 1){
				// Only the y field of _waterball1 is used, as a fixed base yaw of 20 or 0, so this
				// fan ignores the enemy's facing. With base 20 the shots fall near 14 to 20, 6 to
				// 10, 30 to 34 and 40 to 49 degrees.
				_waterball1.y = 20;
				Instantiate(shootgun, _waterball[0].position, Quaternion.Euler(0, _waterball1.y-Random.Range(0,7), 0));
				Instantiate(shootgun, _waterball[0].position, Quaternion.Euler(0, _waterball1.y-Random.Range(10,15), 0));
				Instantiate(shootgun, _waterball[0].position, Quaternion.Euler(0, _waterball1.y+Random.Range(10,15), 0));
				Instantiate(shootgun, _waterball[0].position, Quaternion.Euler(0, _waterball1.y+Random.Range(20,30), 0));
			}else{
				_waterball1.y = 0;
				Instantiate(shootgun, _waterball[0].position, Quaternion.Euler(0, _waterball1.y+Random.Range(0,7), 0));
				Instantiate(shootgun, _waterball[0].position, Quaternion.Euler(0, _waterball1.y-Random.Range(10,15), 0));
				Instantiate(shootgun, _waterball[0].position, Quaternion.Euler(0, _waterball1.y+Random.Range(10,15), 0));
				Instantiate(shootgun, _waterball[0].position, Quaternion.Euler(0, _waterball1.y-Random.Range(20,30), 0));
			}
		}

		if(at == 7){
			if(Random.Range(0,2) == 1){
				Instantiate(shootgun, _waterball[0].position, Quaternion.Euler(0, transform.eulerAngles.y+3, 0));
				Instantiate(waterball, _waterball[1].position, Quaternion.Euler(0, transform.eulerAngles.y+10, 0));
				Instantiate(shootgun, _waterball[3].position, Quaternion.Euler(0, transform.eulerAngles.y-10, 0));
				Instantiate(waterball, _waterball[4].position, Quaternion.Euler(0, transform.eulerAngles.y-30, 0));
			}else{
				Instantiate(shootgun, _waterball[0].position, Quaternion.Euler(0, transform.eulerAngles.y+3, 0));
				Instantiate(waterball, _waterball[1].position, Quaternion.Euler(0, transform.eulerAngles.y+10, 0));
				Instantiate(shootgun, _waterball[3].position, Quaternion.Euler(0, transform.eulerAngles.y-10, 0));
				Instantiate(waterball, _waterball[4].position, Quaternion.Euler(0, transform.eulerAngles.y-30, 0));
			}
		}
		if(at == 8){
			// A coroutine releases four missiles 0.5 seconds apart from points 3 to 6, finishing
			// 1.5 seconds after the call.
			StartCoroutine(CtlMonster());
		}
		if(at == 9){
			Instantiate(shootgun, _waterball[1].position, Quaternion.Euler(0, transform.eulerAngles.y+3, 0));
			Instantiate(shootgun, _waterball[2].position, Quaternion.Euler(0, transform.eulerAngles.y-3, 0));
		}
		if(at == 10){
			// Four waterballs from one point, fanned at 0, +10, -10 and -30 degrees from the
			// current facing.
			Instantiate(waterball, _waterball[0].position, Quaternion.Euler(0, transform.eulerAngles.y, 0));
			Instantiate(waterball, _waterball[0].position, Quaternion.Euler(0, transform.eulerAngles.y+10, 0));
			Instantiate(waterball, _waterball[0].position, Quaternion.Euler(0, transform.eulerAngles.y-10, 0));
			Instantiate(waterball, _waterball[0].position, Quaternion.Euler(0, transform.eulerAngles.y-30, 0));
		}
	}
	IEnumerator CtlMonster(){
		Instantiate(missile, _waterball[3].position, transform.rotation);
		yield return new WaitForSeconds(0.5f);
		Instantiate(missile, _waterball[4].position, transform.rotation);
		yield return new WaitForSeconds(0.5f);
		Instantiate(missile, _waterball[5].position, transform.rotation);
		yield return new WaitForSeconds(0.5f);
		Instantiate(missile, _waterball[6].position, transform.rotation);
	}
}
