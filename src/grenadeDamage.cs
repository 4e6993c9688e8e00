/*
 * Acts as a short-lived blast volume. Anything tagged enemy, props or Boss that it touches takes
 * the full damage, and the player takes a twentieth.
 */
using UnityEngine;

public class grenadeDamage : MonoBehaviour {

	public float Speed = 10.0f;
	public float damage = 9999;


	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{

		// Asks Unity every frame to destroy this object 0.2 seconds later.
		Destroy (gameObject, 0.2f);
				   
	}
	
	
	void OnTriggerEnter ( Collider  col  )
	{
				
		if ( col.gameObject.tag == "enemy"   || col.gameObject.tag == "props"){
				
					col.SendMessage  ( "ApplyDamage", damage  );
				}
		
		if ( col.gameObject.tag == "player"){
				
					// With the default damage of 9999, the player receives 499.95.
					col.SendMessage  ( "ApplyDamage", damage / 20  );
				}
		
		if ( col.gameObject.tag == "Boss"   ){
				
					col.SendMessage  ( "ApplyDamage", damage  );
				}
			}
}
