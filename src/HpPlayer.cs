/*
 * Keeps the player's health, timed invulnerability, death, score and quest counters, and time
 * scale. Awake resets the statics and fills health. Each frame, Update picks the body texture from
 * the playing clip and sinks the body after death. It also counts timeGod down, switching isGod,
 * the bodygod object and the static Godmode. ApplyDamage subtracts health unless isGod, and it
 * ends the fire state of Btskill on the player-tagged object. At zero health it sends Die upward,
 * which halves time, plays dead, removes Btwalk and starts the sinking.
 */
using UnityEngine;

[System.Serializable]
public class HpPlayer : MonoBehaviour {

	public int health = 6;
	
	
public Renderer textureroot ;
 public Texture[] textures ;

 public float maxHealth = 6;
	public float timeGod = 0f;
	public bool isGod = false;
	public GameObject Bless;
	[System.NonSerialized]
		 public static int gotScore = 0;
 
	 public GameObject soundfx;
	
	private GameObject blessGod;
	
	public bool dropfloor = false;
 
public GUIStyle heart;
 
[System.NonSerialized]
public static bool Godmode = false;
[System.NonSerialized]
public static int gotQuest = 0;

private GameObject bodygod;
	
	
		public void Awake(){
			 Godmode = false;
			bodygod = GameObject.Find("bodygod");
		
			bodygod.active = false;
		
			Time.timeScale = 1;
			 
			 gotScore = 0;
			 
			 health = (int)maxHealth;
			 
		
		
	
		}
		
	public void Start(){
	
		animation["dead"].layer = 1;
	
		animation["dead"].speed = 0.5f;
	
	
	}
	
	public void Update(){
	
	
	if (animation.IsPlaying("hat1")||animation.IsPlaying("hat2")){
	
	     // textures needs at least three entries: 0 for idle, run and jump, 1 for the hat clips, 2
	     // for damage and death; other clips keep the current texture.
	     textureroot.material.mainTexture = textures[1];
	}else if(animation.IsPlaying("dead")|| animation.IsPlaying("damage1")||animation.IsPlaying("damage3")||animation.IsPlaying("damage2")){
	
	textureroot.material.mainTexture = textures[2];
	
	}else if(animation.IsPlaying("idle") || animation.IsPlaying("run") || animation.IsPlaying("jump")){
	
	textureroot.material.mainTexture = textures[0];
	
	}
	
		
	RaycastHit hit;
			
			 // Once Die sets dropfloor, the body sinks 2.5 units per second until the ground is
			 // within 0.1.
			 if (dropfloor && Physics.Raycast (transform.position , -Vector3.up, out hit)){
			   
			    if(hit.distance > 0.1f)transform.Translate (-2.5f * Vector2.up * Time.deltaTime);
			   
					   
					 }
		
		
			timeGod -= Time.deltaTime;
		    // Invulnerability ends with 0.5 seconds left, so Goder(10) gives about 9.5 seconds of
		    // scaled time.
		    if(timeGod <= 0.5f){
		    
		     isGod = false;
		     bodygod.active = false;
			
			 Godmode = false;
			 
			GameObject godbless = GameObject.FindWithTag("Bless");
			if (godbless != null) Destroy(godbless.gameObject);
			   
		 }else{
		
		
		 isGod = true;
			
			 bodygod.active = true;
			 
			 Godmode = true;
		 
		 }
		 
		


	}
	
	
	public void Goder (float timeOfGod){
		//key godmode
		
		
		timeGod = timeOfGod;
		// Requests above 10 are cut to 10, and the Bless effect is spawned 3 units up and parented
		// so it follows.
		timeGod = Mathf.Clamp(timeGod,0,10);

	
			blessGod = Instantiate(Bless,new Vector3(transform.position.x,transform.position.y +3,transform.position.z),transform.rotation) as GameObject;
			blessGod.transform.parent = transform;
			
	}
	
	public void ApplyDamage(int damage) {
		// A player already at zero ignores further hits, so Die is sent only once.
		if(health <= 0) return;
		if(!isGod){
			health -= damage;
			
			GameObject SearchPlayer = GameObject.FindWithTag("player");
			var btskill = SearchPlayer.GetComponent<Btskill>();
			btskill.offFire();
			
		}
		// Health 2 hit for 3 drops to -1 and sends Die; otherwise the damage clip plays only
		// outside Godmode.
		if(health <= 0)
			SendMessageUpwards("Die");
		else if(!Godmode)
		 {animation.Play("damage1");}
	}
	
	public void AddHealth (int healUp){
	
		health = health + healUp;
		if(health >maxHealth) health = (int)maxHealth;
	
	}

	
	public void Die () {
	
	   Time.timeScale = 0.5f;
	   animation.Play("dead");
	        Btwalk player = GetComponent<Btwalk>();
			Destroy(player);
			dropfloor = true;
	
	
	}
	

 
 public void OnGUI() {
    	for(int i = 0; i<health;i++){
    	     // Hearts are 40 wide with 5 between: the first at x 20, the second at 65, the third
    	     // at 110.
    	     GUI.Box(new Rect(40 * i +5 *(i+1)+15 ,45,40,40), "",heart);
      	}
  }
     //time scale
	  public void timeslow(int slow){
	  
	  	if(slow == 1){
	  		Time.timeScale = 0.3f;
	  	}else if (slow == 2){
	  
		  	Time.timeScale = 0.5f;
		 
		 }else{
		 
		 Time.timeScale = 1;
		 
		 animation["dead"].speed = 1;
		 
		 }
	  
	  }
	  
	  
	  public void SetScore (int points){
	  
		gotScore += points ;
	  
	  }
	  
	   public void SetQuest (int items){
	   
	   gotQuest += items;
	   
	   }
	  
	  public void sounddead(int fxsound){
	  
	  	if(fxsound == 9) Instantiate (soundfx,transform.position,transform.rotation);	
	  
	  }
}
