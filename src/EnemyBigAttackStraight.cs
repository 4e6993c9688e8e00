/*
 * Enemy gun that fires typeammo from aim1, aim2 and aim3 together, using this object's rotation.
 * It fires whenever more than machineFreq seconds have passed since lastShot, and each volley
 * picks a fresh delay between 1 and 3 seconds.
 */
using UnityEngine;

public class EnemyBigAttackStraight : MonoBehaviour {

	public GameObject typeammo;
	
	public Transform aim1;
	public Transform aim2;
	public Transform aim3;
	
	float lastShot;
	
	public float machineFreq = 1.0f;
	
	// Use this for initialization
	void Start ()
	{
		
		
	}
	
	void 		Fire ()
	{
		lastShot = Time.time;
		
		
		Instantiate (typeammo, aim1.position, transform.rotation);
		
		machineFreq = Random.Range (1.0f, 3.0f);
		
		Instantiate (typeammo, aim2.position, transform.rotation);
		
		machineFreq = Random.Range (1.0f, 3.0f);
		
		Instantiate (typeammo, aim3.position, transform.rotation);

		
		machineFreq = Random.Range (1.0f, 3.0f);
		
	}

	// Update is called once per frame
	void Update ()
	{
		
		// lastShot starts at 0, so the first volley comes once game time passes 1 second.
		if (Time.time > (lastShot + machineFreq)) {
			

			this.Fire ();

			
		}
		
	}
}
