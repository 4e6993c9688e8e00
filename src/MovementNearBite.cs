/*
 * Moves an enemy straight ahead every frame. Once the player comes within _distBit, it turns to
 * face the player and its speed becomes 20, which stays set afterward.
 */
using UnityEngine;

public class MovementNearBite : MonoBehaviour {		
	private Transform target;	
	private GameObject player;
	public float _distBit = 10.0f;
	public float speed;
	public float machineFreq=1.0f;	
	public float lastShot;	
	void Start () 
    {
    }
	void Update () 
    {
    	player = GameObject.FindWithTag("player");	
		target = player ? player.transform : null;									 	    	    	    		    		    	
		transform.Translate (	Vector3.forward 	* Time.deltaTime * speed);			
		
		if (target){
			float distBit= Vector3.Distance(target.position, transform.position);			   						
			if(distBit < _distBit){
				speed=20;
				transform.LookAt(player.transform);	       						
			}						
		}		
    }
    void attack () {
        // Fire only records the time, so attack does nothing beyond keeping the machineFreq gap,
        // such as 1 second, between calls.
        if (Time.time > lastShot + machineFreq)
        {
            Fire();
        }
    }
    void Fire()
    {
        lastShot = Time.time;
    }
}
