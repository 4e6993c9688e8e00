/*
 * A beam that stays parented to target and, on every physics step it overlaps an enemy or prop,
 * sends ApplyDamage and spawns a spark.
 */
using UnityEngine;

public class LaserGun : MonoBehaviour 
{		
	public Transform target;
	public float Speed = 10.0f;		
	public float damage=1.0f;
	public float damagepassive;
	
	public GameObject EffSparkMachine;
	void Awake()
	{
		// GetFloat returns 0 when the key is absent, so only the base damage applies.
		damagepassive = PlayerPrefs.GetFloat("damagestore");
	}
	void OnTriggerStay(Collider col){
		if (col.gameObject.tag == "enemy" || col.gameObject.tag == "props")
		{
			col.SendMessage("ApplyDamage",damage+damagepassive);										
			Instantiate(EffSparkMachine,transform.position,transform.rotation);		
		}
	}	
	void Update () {
		transform.parent = target;
	}
}
