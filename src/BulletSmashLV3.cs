/*
 * Spinning player projectile that passes through targets. Each enemy, Boss or props collider it
 * touches takes damage plus the stored bonus and shows a spark, and it is removed past z 80.
 */
using UnityEngine;

public class BulletSmashLV3 : MonoBehaviour
{
	public float Speed = 10;
	public float damage = 1;
	public float damagepassive;

	
	public GameObject EffSparkMachine;
	

	void Awake()
	{
		damagepassive = PlayerPrefs.GetFloat("damagestore");
	}

	void OnTriggerEnter(Collider col)
	{

		if (col.gameObject.tag == "enemy" || col.gameObject.tag == "Boss" || col.gameObject.tag == "props") {
		
						col.SendMessage ("ApplyDamage", (damage+damagepassive));

						Instantiate (EffSparkMachine, transform.position, transform.rotation);
				}

		// Boss colliders take damage above but are left out of the EffectSmash message.
		if(col.gameObject.tag == "enemy" || col.gameObject.tag == "props")
			
		{
			col.SendMessage("EffectSmash", 1);
		}
	}	
	void Update ()
	{	
		transform.Rotate (45 * Time.deltaTime, 0, 0);
		transform.Translate (Vector3.forward * Speed * Time.deltaTime, Space.World);
		if (transform.position.z > 80)
		{
			Instantiate (EffSparkMachine, transform.position, transform.rotation);

			Destroy (gameObject);
		}

}
}
