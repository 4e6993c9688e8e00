/*
 * Attacks when a touch begins on AtButton: Update hit-tests each touch, and hit runs only while
 * the static canfire, shared by every instance, is true.
 */
using UnityEngine;

[System.Serializable]
public class Btattack : MonoBehaviour {
	
	public GUITexture AtButton;
	public GameObject Hit;
	private bool AtHitTest;
	
	[System.NonSerialized]
	public static bool canfire = true;
	
	public void Update () {
		foreach (Touch iPhoneTouch in Input.touches) {
    		AtHitTest = AtButton.HitTest(iPhoneTouch.position);
    				
				if(iPhoneTouch.phase == TouchPhase.Began && AtHitTest){
       				 	hit();
				}
		 }
	}
	
	public void hit(){
		
		if(!canfire) return;
		
		SendMessage("CloseBag",true);
		animation.Play("attack");
		// Hit appears 1.5 units along x on the side Btwalk.directionhit gives.
		Instantiate(Hit,transform.position+new Vector3(1.5f*Btwalk.directionhit,0,0),transform.rotation);
		print("attack");
		
	}
	
}
