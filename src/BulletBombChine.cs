/*
 * Damage area that sends ApplyDamage to enemy-tagged colliders on every physics step they stay
 * inside it.
 */
using UnityEngine;

public class BulletBombChine : MonoBehaviour
{
	public float damage = 1;
	public float damagepassive;
	

	void Awake()
	{
		damagepassive = PlayerPrefs.GetFloat("damagestore");
	}
	void OnTriggerStay(Collider col)
	{
		if (col.gameObject.tag == "enemy") {
		
						col.SendMessage ("ApplyDamage", (damage+damagepassive));
					  }
	}

	void Update ()
	{	
		
}
}
