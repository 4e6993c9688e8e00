/*
 * Uses the same four-second countdown as a zigzag, but moves right for the first two seconds and
 * left for the next two.
 */
using UnityEngine;
 
public class MovementZigZag1 : MonoBehaviour {
	float clock = 300;
	
	// Update is called once per frame
	void Update () {
		moverandom();
	}
	void moverandom(){
		clock = clock - Time.deltaTime;
		if(clock < 300 && clock > 298){
			transform.Translate(Vector3.left * Time.deltaTime * -5f);
		}
		if(clock <= 298 && clock > 296){
			transform.Translate(Vector3.left * Time.deltaTime * 5f);
		}
		if(clock <= 296){
			resetTime();
		}
	}
	void resetTime(){
		clock = 300;
	}
}
