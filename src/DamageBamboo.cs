using UnityEngine;

public class DamageBamboo : MonoBehaviour {

	public float 	damage;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Only objects tagged player are hurt, by the inspector value.
	/// </summary>
	void OnTriggerEnter(Collider obj){

		if(obj.gameObject.tag == "player"){
			
			obj.SendMessage("ApplyDamage", damage);
		}
		
	}
}
