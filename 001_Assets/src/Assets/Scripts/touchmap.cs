using UnityEngine;

public class touchmap : MonoBehaviour {

	public bool touchState1;
	public GUITexture State1GUI;



	public float speed = 0.1f;


	// Update is called once per frame
	void Update () {
	
		foreach (Touch touch in Input.touches) {
	         
	         touchState1 = State1GUI.HitTest( touch.position);
	        
	        }

	        if ( Input.touchCount > 0 )   
               {
                     if (Input.GetTouch(0).phase == TouchPhase.Moved) 
                   {

     				if(touchState1){
     				Vector3 delta = Input.GetTouch(0).deltaPosition;
     				
     				transform.Translate(-delta.x *speed, 0, -delta.y * speed);
     				
     				}
     				
     			}
     		}
	}
}
