using UnityEngine;

public class saveguner : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter ( Collider col ){
	
	// On player contact, asks the player object to save its weapon setup through "saveGun".
	if( col.gameObject.tag == "player" ){
	
			GameObject.FindWithTag("player").SendMessage("saveGun" , 1);
	
			}
			
			}
}
