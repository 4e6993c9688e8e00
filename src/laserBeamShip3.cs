/*
 * Hurts an object tagged player when it enters this trigger and again on every step it stays
 * inside. Only the entry spawns the spark effect.
 */
using UnityEngine;

[System.Serializable]
public class laserBeamShip3 : MonoBehaviour {

	public float damage = 1;
	public GameObject EffSparkMachine;
	// Use this for initialization
	void Start () {

	}
	
	void Update () {

	}
	
	void OnTriggerStay(Collider col)
	{
		if(col.gameObject.tag == "player")
		{
				col.SendMessage("ApplyDamage",damage);
		}
	}
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "player")
		{
				// Entry deals damage on top of the OnTriggerStay calls, so the first contact is
				// counted separately.
				col.SendMessage("ApplyDamage",damage);
				Instantiate(EffSparkMachine,col.transform.position,transform.rotation);
		}
		
	}
}
