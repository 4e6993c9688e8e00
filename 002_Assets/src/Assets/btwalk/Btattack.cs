using UnityEngine;

[System.Serializable]
public class Btattack : MonoBehaviour {
	
	public GUITexture AtButton;
	private bool AtHitTest;
	
	[System.NonSerialized]
	public static bool canfire = true;
	
	public void FixedUpdate () {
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
		print("attack");
		
	}
	
}
