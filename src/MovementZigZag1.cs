using UnityEngine;
 
public class MovementZigZag1 : MonoBehaviour {
	float gg = 300;
	
	// Update is called once per frame
	void Update () {
		moverandom();
	}
	void moverandom(){
		gg = gg - Time.deltaTime;
		if(gg < 300 && gg > 298){
			float DOWS = -5;
			transform.Translate(Vector3.left * Time.deltaTime * DOWS);
		}
		if(gg <= 298 && gg > 296){
			float UPS = 5;
			transform.Translate(Vector3.left * Time.deltaTime * UPS);
		}
		if(gg <= 296){
			resetTime();
		}
	}
	void resetTime(){
		gg = 300;
	}
}
