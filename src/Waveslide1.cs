/*
 * Bobs the object up and down between y 0 and 0.75 while scrolling its main texture horizontally,
 * driven by waveOn, which is reset to 1 whenever it exceeds 5.
 */
using UnityEngine;

public class Waveslide1 : MonoBehaviour {
	public  float waveOn;
	public float valueVelocity = 0.1f;
	public int speed= 1;
		// Use this for initialization
		void Start () {
		waveOn = 1;
		
		}
		
		// Update is called once per frame
		void Update () {
		// PingPong of Time.time * 0.5 over 0.5 gives a triangle wave from 0 to 0.5, so the height
		// ranges from 0 to 0.75.
		float z = Mathf.PingPong(Time.time * 0.5f , 0.5f);
		Vector3 pos = transform.position;
        pos.y = 1.5f * z;
        transform.position = pos;
		
			waveOn = waveOn - 1 * Time.deltaTime  * valueVelocity;
		 float xValue = -speed * waveOn;
			// The x offset is speed times waveOn, because xValue is already negated.
			renderer.material.SetTextureOffset ("_MainTex", new Vector2  (-xValue, 0));
			if(waveOn >5){
				stop();
		       }
		}
		private void stop () {
		waveOn = 1 ;
		}
		void  Speed (float wave){
		if (wave == 2){
		speed =1 ;
 			}else{
			speed = 2;
			}}
		}
