/*
 * Scrolls this object's main texture vertically: waveOn grows from 1 and wraps back to 1 once it
 * passes 5, and the offset is -speed times waveOn.
 */
using UnityEngine;

public class Waveslide : MonoBehaviour {
	public  float waveOn ;
		private float valueVelocity = -0.5f;
	public int speed= 1;
		// Use this for initialization
		void Start () {
		waveOn = 1;
		
		}
		
		// Update is called once per frame
		void Update () {
			// valueVelocity is -0.5, so subtracting it makes waveOn rise by about 0.5 per second.
			waveOn = waveOn - 1 * Time.deltaTime  * valueVelocity;
		 float yValue = -speed * waveOn;
			renderer.material.SetTextureOffset ("_MainTex", new Vector2  (0, yValue));
			if(waveOn >5){
				stop();
		       }
		}
		private void stop () {
		waveOn = 1 ;
		}
		/// <summary>
		/// A wave of exactly 2 gives speed 1, and any other value gives speed 2.
		/// </summary>
		void  Speed (float wave){
		if (wave == 2){
		speed =1 ;
 			}else{
			speed = 2;
			}}
		}
