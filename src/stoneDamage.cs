/*
 * Moves a thrown stone toward its local left at speed, removes it after 1.5 seconds, and deals 3
 * damage to the first Enemy it touches, then destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class stoneDamage : MonoBehaviour {

	public float speed = 10;

	public stoneDamage () {
                     
        
     
	}

	// Use this for initialization
	public void Start () {
		
	}
	
	// Update is called once per frame
	public void Update () {
		
		transform.Translate(Vector3.left * speed * Time.deltaTime);
		Destroy(gameObject, 1.5f);
		
	}
	
	public void OnTriggerEnter(Collider col) {
		if(col.gameObject.tag == "Enemy"){
		
			col.SendMessage("ApplyDamage",3);
			
			Destroy(gameObject);
		
		}
		
	}
	
}
