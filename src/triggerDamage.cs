/*
 * A brief hit volume: if Btskill.Big is 1 at Awake, damage gains plusdamage, so 1 becomes 11. It
 * removes itself within 0.1 seconds, or right after sending ApplyDamage to an Enemy it touches.
 */
using UnityEngine;

[System.Serializable]
public class triggerDamage : MonoBehaviour {

	public Vector3 HitPosition = new Vector3(-3,0,0);
	public float HitRadius = 1.3f;
	private float plusdamage = 10; 
    
    
    public float damage = 1;
    

	public triggerDamage () {
        
                     
        
     
	}

	// Use this for initialization
	public void Start () {
	
	}
	
	 public void Awake(){
	 
	 
	 	if(Btskill.Big == 1 )damage += plusdamage;
	 
	 }
	// Update is called once per frame
	public void Update () {
		
		Destroy(gameObject, 0.1f);
		
	}
	
	public void OnTriggerEnter(Collider col) {
		if(col.gameObject.tag == "Enemy"){
			col.SendMessage("ApplyDamage",damage);
			
			Destroy(gameObject);
		}
		
	}
}
