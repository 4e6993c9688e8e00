/*
 * Opens a skill bag near a target and sends the picked skill by message. Each frame, Update
 * projects target to screen space, stores searchPlayer's x in mm, and opens the bag on a
 * stationary touch over SlotButton. While the bag is open, OnGUI draws Bag, whose buttons send
 * selSkill with 3, 1, 2 or 0 to this GameObject and close the bag. Other scripts close it by
 * sending CloseBag(true).
 */
using UnityEngine;

[System.Serializable]
public class GUIslot : MonoBehaviour {

	public bool showBag = false;


	public GUITexture SlotButton;
	private bool slotHitTest;
	
	public Vector2 FirePos;
	public Vector2 StonePos;
	public Vector2 MeatPos;
	public Vector2 bag;
	


	public GameObject searchPlayer;

	public float mm;
	
	public void Awake (){
	  // Passing false leaves showBag as set in the inspector.
	  CloseBag(false);
	}
	
	
	public void touchbt(){
	
	   showBag = true;
	}
	
	public void CloseBag(bool close){
	
		if(close) showBag = false;
	
	}
	
		
	
	public Vector2 bagPos;
	 public Transform target;
	public Vector3 point;
	
	public void Update () {
		 point = Camera.main.WorldToScreenPoint(target.position);
	
			
			mm = searchPlayer.transform.position.x;
			
				foreach (Touch iPhoneTouch in Input.touches) {
    				slotHitTest = SlotButton.HitTest(iPhoneTouch.position);
    				
    				if(iPhoneTouch.phase == TouchPhase.Stationary && slotHitTest){
				 		touchbt();
				 	}
				 }
	
	
	}
	
	public void OnGUI(){

		if(showBag){
		
		  print("hi");
		// bag button click skill
		    
		    
		Bag(point.x + bagPos.x, point.y + bagPos.y, 230, 200);
		    
		    
		}
		
	
	
	}
	
	
	
	public void Bag(float posX, float posY, float sX, float sY){
		    
		    // WorldToScreenPoint counts y up from the bottom and GUI counts it down from the top;
		    // the group sits at screen size minus the given position.
		    GUI.BeginGroup(new Rect(Screen.width - posX, Screen.height - posY, sX, sY));

		    GUI.Box(new Rect (0, 0, sX, sY), "test");

		        
		          // Buttons are offset by mm, the player's world x, on both axes; with mm 2 and
		          // FirePos (10,20), fire sits at (12,22) inside the group.
		          if(GUI.Button(new Rect(mm+FirePos.x ,mm+FirePos.y ,50,50),"fire")){
		        	  print("select_fire");
		        SendMessage("selSkill",3);
		        showBag = false;
		        
		        }
		        
		        else if(GUI.Button(new Rect(mm+StonePos.x ,mm+StonePos.y,50,50),"stone")){
		        	 print("select_Stone");
		        
		        SendMessage("selSkill",1);
		        showBag = false;
		        
		        }
		        
		         else if(GUI.Button(new Rect(mm+MeatPos.x,mm+MeatPos.y,50,50),"meat")){
		        	 print("select_Meat");
		        SendMessage("selSkill",2);
		        showBag = false;
		        
		        }
		        
		         else if(GUI.Button(new Rect(mm + bag.x ,mm +bag.y  ,50,50),"Null")){
		         	print("select_null");
		        SendMessage("selSkill",0);
		        showBag = false;
		        
		        }
		        
		        
		    GUI.EndGroup();
			    
			    
			
	
	}


}
