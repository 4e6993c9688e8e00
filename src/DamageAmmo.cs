using UnityEngine;

public class DamageAmmo : MonoBehaviour {
	public float damage;
	public GameObject eff;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTriggerEnter (Collider obj){
		// Case-sensitive tag check; only objects tagged player take damage.
		if (obj.gameObject.tag == "player"){
			Instantiate(eff,transform.position,transform.rotation);
			obj.SendMessage("ApplyDamage", damage);
			Destroy(gameObject);
		}
	}
}
