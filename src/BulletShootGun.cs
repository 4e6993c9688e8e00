/*
 * Enemy bullet that travels forward and sinks while above y 0. It hurts only a player-tagged
 * collider and is removed once z falls below 1.
 */
using UnityEngine;

public class BulletShootGun : MonoBehaviour
{
	public float Speed = 10;
	public float SpeedY = 2;

	public float damage = 1;

	public GameObject EffSparkMachine;

	void Awake()
	{
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "player")
		{
		
			// Plain damage is sent, with no stored bonus added.
			col.SendMessage ("ApplyDamage", damage);
			
			Instantiate (EffSparkMachine, transform.position, transform.rotation);
			Destroy (gameObject);
		}
	}	
	void Update ()
	{
		if (transform.position.y > 0) {
						transform.Translate (Vector3.down * SpeedY * Time.deltaTime);
				}
		transform.Translate (Vector3.forward * Speed * Time.deltaTime);


	
		if(transform.position.z < 1){Destroy(gameObject);}
}
}
