/*
 * Enemy gun that fires typeammo from aim and aim2 whenever more than machineFreq seconds have
 * passed since lastShot. Each volley sets a new random delay of 1 to 3 seconds.
 */
using UnityEngine;

public class EnemyAttackSide : MonoBehaviour {
	
		public GameObject typeammo;

		public Transform aim;
			public Transform aim2;
	
		float lastShot;

		public float machineFreq = 1.0f;
	
		// Use this for initialization
		void Start ()
		{

	
		}
	
	void 		Fire ()
	{
			lastShot = Time.time;
		

			Instantiate (typeammo, aim.position, transform.rotation);

			machineFreq = Random.Range (1.0f, 3.0f);
			
			Instantiate (typeammo, aim2.position, transform.rotation);

			machineFreq = Random.Range (1.0f, 3.0f);

		

		}

	// Update is called once per frame
	void Update ()
	{

		if (Time.time > (lastShot + machineFreq)) {

				

				Fire ();

				
		}
			
	}
}
