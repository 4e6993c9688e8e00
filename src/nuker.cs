/*
 * Plays camshake1 on the main camera when it spawns. Any enemy, Boss or props it touches takes its
 * damage and causes an EffSound spawn.
 */
using UnityEngine;

public class nuker : MonoBehaviour {
public GameObject EffSound;
	public float damage = 9999;
	// Use this for initialization
	void Start () {
	// Needs an object tagged MainCamera that has an animation containing camshake1.
	GameObject.FindWithTag("MainCamera").animation.Play("camshake1");
				}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter ( Collider col ){
	if( col.gameObject.tag == "enemy" || col.gameObject.tag == "Boss" || col.gameObject.tag == "props"){
			col.SendMessage  ( "ApplyDamage", damage  );
			Instantiate(EffSound,transform.position,transform.rotation);
			
			}
	}
}
