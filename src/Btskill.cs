/*
 * Runs the player's skill button and the fire and meat skills. A touch that begins on SkButton
 * calls hit, which closes the bag and, when the downward raycast hits ground and skill is 3, calls
 * Fire. selSkill is the message the bag UI sends: choosing 3 arms vulSpicy, and choosing 2 runs
 * Meat, which scales the character and sets the static Big for ten seconds. Update counts
 * Timeskill down. While it is positive, the fire clip plays, headF is shown, club is hidden, any
 * Fireball-tagged object is parented here and Btattack.canfire is false. When it runs out, all of
 * that is reversed, and offFire makes it run out at once.
 */
using UnityEngine;

[System.Serializable]
public class Btskill : MonoBehaviour {
	
	public GUITexture SkButton;
	private bool SkHitTest;
	
	// Use this for initialization
	public void Awake (){
		
		 Club = GameObject.Find("club");
		 headFire = GameObject.Find("headF");
		// Both objects are found by name once, and headF stays hidden until Update sees a positive
		// Timeskill.
		headFire.active = false;
		
		
	}
	
	public void Start () {
		// The hat, atair, unti and charge clips sit on layer 1, above fire on layer -1, so they
		// take priority while both play.
		animation["fire"].layer = -1;
		
		animation["hat1"].layer = 1;
		animation["hat2"].layer = 1;
		animation["atair"].layer = 1;
		animation["hat3"].layer = 1;
		animation["unti"].layer = 1;
		animation["charge"].layer = 1;
		animation["unti"].speed = 0.75f;
		animation["charge"].speed = 0.5f;
	}
	/// <summary>
	/// Read by triggerDamage when a hit volume wakes, where 1 adds its bonus damage; Update sets it
	/// back to 0 once TimeBig runs out.
	/// </summary>
	[System.NonSerialized]
	public static int Big = 0;
	public GameObject[] soundfx;
	public bool at = false;
	public int skill = 0;
	public float timebegin = 0.0f;
	public float distanceWeapon = 1.8f;
	public Transform[] weapon;
	public float timehit = 0.0f;
	public GameObject FireBall;
	public Transform mute;
	public float Timeskill = 0f;
	public float TimeBig = 0f;
	
	private GameObject headFire;
	private GameObject Club;
	private Btattack btattack;
	private int on = 0;
	
	
	
	
	
	public void LateUpdate () {
		foreach (Touch iPhoneTouch in Input.touches) {
    		SkHitTest = SkButton.HitTest(iPhoneTouch.position);
    				
				if(iPhoneTouch.phase == TouchPhase.Began && SkHitTest){
       				 	hit();
				}
		 }
		
		
	}
	
	public void Update (){
		Timeskill -= Time.deltaTime;
			GameObject Fireball = GameObject.FindWithTag("Fireball");
				
				 // This branch runs every frame after expiry, so on returns to 0 and the next Fire
				 // call can spawn again.
				 if(Timeskill<=0){
				 
				 	 animation.Stop("fire");
				 	 Club.active = true;
				 	 headFire.active = false;
				 	
				 	if (Fireball != null) Destroy(Fireball.gameObject);
				 	
				 	on = 0;
				 	Btattack.canfire = true;
				 	
				 }else {
				 	animation.Play("fire");
				 	if (Fireball != null) Fireball.transform.parent = transform;
				 	 
				 	
				 	headFire.active = true;
				 	 Club.active = false;
				 	 Btattack.canfire = false;
				 	 
				 	
				 	
				 }
		  TimeBig -= Time.deltaTime;
		            if (TimeBig <=0)Big = 0;
		
	}
	
	
	
	public void hit(){
		
		SendMessage("CloseBag",true);
	
		RaycastHit hit;
		timehit = Mathf.Clamp(timehit,0,2);
		
			 if (Physics.Raycast (transform.position , -Vector3.up, out hit)){
			   var distance = hit.distance;
			 
			   
			    if(skill == 0){
			   print("null");
			   
			   } 
 				
				else if(skill == 2){
				
				print("meat");
				
				
				
				}else if(skill == 3){
				
				print("fire");
				 Fire();
				 canuse = true;
				
				}
				
			   
			 }
		
		
	}
	
	public GameObject Stone;
	
	public void offFire(){
		
			Timeskill = -1;
	
	}
	
	public bool canuse = false;
	public int vulSpicy = 0;
	
	public void Fire(){
	
	// on counts Fire calls since Update last reset it, capped at 2, and only the first call
	// spawns. With vulSpicy 1, Timeskill becomes 10, Update stops resetting on, and later hits
	// spawn nothing for 10 seconds. With vulSpicy 0, Timeskill stays expired, so on is reset each
	// frame and every hit spawns.
	on++;
	on = Mathf.Clamp(on , 0,2);
	
	if(on == 1){
	
	if (vulSpicy == 1){
	
	Timeskill = 10;
	vulSpicy--;
	
	}
		Quaternion NewRotation = new Quaternion();
		NewRotation.eulerAngles = transform.eulerAngles;
		// Spawned 1.5 units to the side of mute, on the side Btwalk.directionhit gives: -1 puts it
		// at x minus 1.5, and 1 at x plus 1.5.
		Transform Fire = Instantiate(FireBall,mute.position+new Vector3(1.5f*Btwalk.directionhit,0,0),NewRotation) as Transform;
		
	
		
		}
	
	}
	
	
	
	
	public void Meat(int zon){
		
			if(zon == 1){
			
			 	transform.localScale = new Vector3(0.6f,0.6f,0.6f);
				Big = 1;
				TimeBig = 10;
			}
		
	}
	
	public void Stonez (int aon){
	
		if(aon == 1){
		
		 Instantiate(Stone,mute.position,transform.rotation);
		
		}
	
	}
	
	public void selSkill (int shoose){
	
			if(shoose == 2){
			
			skill = 2;
			 Meat(1);
			 
			}
			
			 // Only codes 2 and 3 change anything, and vulSpicy is capped at 1, so picking fire
			 // twice still arms a single 10-second fire.
			 if(shoose == 3){
			 
			 	vulSpicy++;
		vulSpicy = Mathf.Clamp(vulSpicy , 0,1);
			 	
			 	
			 	skill=3;
			 
			 }
			 
	}
	
}
