using UnityEngine;

[System.Serializable]
public class Godder : MonoBehaviour {

	public Godder () {
                     
        
     
	}

	// Use this for initialization
	public void Start () {
		
		
		
	}
	
	// Update is called once per frame
	public void Update () {

		
		
	}
	
	public void Godless(int col){
	
	
	}
	
	public void OnTriggerEnter(Collider col) {
		// Any Enemy-tagged collider that enters gets 999 through ApplyDamage.
		if(col.gameObject.tag == "Enemy")
			col.SendMessage("ApplyDamage",999);
		
		
	}
	

}
