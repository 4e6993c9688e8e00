/*
 * Moves an enemy forward while its z is above 35 and turns it toward the object tagged "player"
 * each frame while look is true. On attack(1) it spawns waterball at the first muzzle point, and
 * on attack(2) at both points.
 */
using UnityEngine;
 
public class MovementWait : MonoBehaviour {
	public float speed;
	GameObject player;
	//shot
	public GameObject waterball;
	//shot target
	public Transform[] _waterball;
	//looking player
	public bool look=true;
	void Awake()
	{
	}
	
	// Update is called once per frame
	void Update () {
		player = GameObject.FindWithTag("player");
		if(transform.position.z > 35){
			transform.Translate(Vector3.forward * speed * Time.deltaTime);
		}
		// Nothing sets look back to true, so once the player is gone the enemy stops turning for
		// good.
		if(player==null)look = false;
		if(look)transform.LookAt(player.transform);
	}
	void attack(int at){
		//shot form 1
		if(at==1){
			Instantiate(waterball, _waterball[0].position, transform.rotation);
		}
		//shot form 2
		if(at==2){
			Instantiate(waterball, _waterball[1].position, transform.rotation);
			Instantiate(waterball, _waterball[0].position, transform.rotation);
		}
	}
	
}
