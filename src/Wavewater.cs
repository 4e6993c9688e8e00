using UnityEngine;

public class Wavewater : MonoBehaviour {
public  float waveOn;
		public float valueVelocity = 0.1f;
		// Use this for initialization
		void Start () {
		waveOn = 5;
		
		}
		
		// Update is called once per frame
		void Update () {
		
		
			// Counts down from 5; at 0.1 a cycle takes fifty seconds.
			waveOn = waveOn - 1 * Time.deltaTime  * valueVelocity;
			
		 float xValue = -1 * waveOn;

			
			renderer.material.SetTextureOffset ("_MainTex", new Vector2  (xValue, 0));
			// Below zero it restarts at 5, so offset x cycles from -5 up to 0.
			if(waveOn  < 0){
				stop();
		       }
		}
		private void stop () {
		waveOn = 5 ;
		}
	
		}
