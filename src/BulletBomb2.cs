/*
 * Stationary blast that lives 0.2 seconds. It sends ApplyDamage to each enemy, Boss or props
 * collider entering it and is not destroyed on contact.
 */
using UnityEngine;

public class BulletBomb2 : MonoBehaviour
{
	public float Speed = 10;
	public float damage = 1;
	public float damagepassive;

	
	public GameObject EffSparkMachine;
	public GameObject Bomb1;

	void Awake()
	{
		damagepassive = PlayerPrefs.GetFloat("damagestore");
		Destroy (gameObject, 0.2f);

	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "enemy" || col.gameObject.tag == "Boss" || col.gameObject.tag == "props") {
		
						col.SendMessage ("ApplyDamage", (damage+damagepassive));
				}
	}	
	void Update ()
	{	

	}
}
