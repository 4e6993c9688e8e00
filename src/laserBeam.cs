/*
 * Damages anything tagged enemy or Boss that stays inside this trigger. Damage is the base damage
 * plus the damagestore bonus read at start, and a spark effect is spawned at the target each
 * physics step of contact.
 */
using UnityEngine;

[System.Serializable]
public class laserBeam : MonoBehaviour {

	public float damage = 1;
	public float damagepassive;
	public GameObject EffSparkMachine;
	public float startWidth = 0.5f;
	public int endWidth = 1;
	public Material aMaterial;
	public Transform gun;
	private LineRenderer line;
	void Start () {
	damagepassive =  PlayerPrefs.GetFloat("damagestore");
	gun = GameObject.Find("LaserGun").transform;
	}
	
	void Update () {

	}
	
	void OnTriggerStay(Collider col)
	{
		if(col.gameObject.tag == "enemy" || col.gameObject.tag == "Boss")
		{
				// Sent every step the collider remains inside, so total damage grows with contact
				// time.
				col.SendMessage("ApplyDamage",damage+damagepassive);
				Instantiate(EffSparkMachine,col.transform.position,transform.rotation);
		}
	}

}
