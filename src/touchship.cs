/*
 * Spins ship about y while touches on Objship stop the spin or drag this object round.
 */
using UnityEngine;

public class touchship : MonoBehaviour {
public GameObject ship;
public float speed = 1.0f;
public GUITexture Objship;
public bool Hittouchship;

	// Use this for initialization
	void Start () {
	
	speed = 1;
	
	}
	
	// Update is called once per frame
	void Update () {
		
		
		ship.transform.Rotate(0, speed,0);
		foreach (Touch touch in Input.touches) {
		
			Hittouchship = Objship.HitTest( touch.position);
			
			// Each touch overwrites speed, so with several touches the last one wins; a moving
			// touch sets speed to 1 before rotating by -delta.x.
			if(touch.phase == TouchPhase.Stationary && Hittouchship || touch.phase == TouchPhase.Began && Hittouchship){
			speed = 0;
			}
			else{
			
				speed = 1;
			}
			
			if(touch.phase == TouchPhase.Moved && Hittouchship){
				Vector3 delta = touch.deltaPosition;
				
				transform.Rotate(0,-delta.x * speed,0);
			}
		}
		
	}
}
