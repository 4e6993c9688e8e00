/*
 * Fires the player's weapon while the fire button is held, choosing a bullet pattern from the
 * selected weapon type and its level. Awake reads the saved weapon type and four level fields from
 * PlayerPrefs. Each frame, Update first enables the power button only when all four limit-break
 * markers are active. When AtHitTest is true and the cooldown has passed, it runs gun, which
 * copies the level fields into the values the firing methods read, and Weapon, which spawns
 * prefabs at deploy. limitbreak consumes the markers, and saveGun writes the choices back.
 */
using UnityEngine;

public class shoot : MonoBehaviour {

        /// <summary>
        /// Awake replaces any inspector value with the transform of the object named
        /// SpwanlimitedBreak, so that object must exist when the component wakes.
        /// </summary>
        public Transform _Power;
	
	public GameObject Power;
	
	public int LVtreeway = 1;

	
	/// <summary>
	/// Static, so every shoot instance shares it; gun sets it from leserG before each laser shot.
	/// </summary>
	public static int LVlaser =1;

	
	public static int LVboom =1;

	
	public static int LVsmash =1;

	
	/// <summary>
	/// Update and limitbreak index 0 to 3, so this needs at least four entries.
	/// </summary>
	public GameObject[] limitbreakTap;
	
	public GUITexture AtButton;
	
	public bool AtHitTest;
	
	/// <summary>
	/// Picks the pattern in Weapon and the cooldown in Update: 0 normal, 1 three-way, 2 laser, 3
	/// bomb, 4 smash; any other value fires nothing.
	/// </summary>
	public int typeWeapons;

	public GameObject normalGun;
	
	public int normal;
	
	public float normalSpeed;

	
	public GameObject[] bulletthreeway;
	
	public GameObject[] bulletlaser;

	
	public GameObject[] bulletboom;

	
	public GameObject[] bulletsmash;

	
	public Transform deploy;

	
	private float lastShot;

	
	public float machineFreq = .1f;
	
	/// <summary>
	/// Saved three-way level; gun copies 1, 2 or 3 into machineammo, which picks the spread.
	/// </summary>
	public int machine;

	public int leserG;

	public int bombG;

	public int smashG;

	public int machineammo;

	public Transform lockLaser;

	public float normalSpeedPlus;

	private GameObject skull;

	private void Awake(){
		// Each read falls back to the current field value when the key is missing, so an unsaved
		// game keeps the inspector defaults.
		typeWeapons = PlayerPrefs.GetInt("Weaponnumber", typeWeapons);
		 machine = PlayerPrefs.GetInt("treeway",machine);
		 leserG =  PlayerPrefs.GetInt("laserlv",leserG);
		 bombG = PlayerPrefs.GetInt("bomblv",bombG);
		 smashG =  PlayerPrefs.GetInt("smashlv",smashG);
		 _Power = GameObject.Find("SpwanlimitedBreak").transform;
		// The interval is 0.1 s plus the saved bonus; a missing key gives 0. For example, a saved
		// 0.05 gives 0.15 s between normal shots.
		normalSpeedPlus = PlayerPrefs.GetFloat("speednormalGun");
		normalSpeed = 0.1f + normalSpeedPlus;
		skull = GameObject.Find ("skull");
		AtButton = GameObject.Find("BTfire").guiTexture;
	}
	private void Weapon () {
		
		// Stamping the time first restarts the cooldown whichever pattern follows.
		lastShot = Time.time;
		switch (typeWeapons){
		case 0 :
			normalGunner(0);
			break;
			
		// Reads machineammo rather than machine, so gun must run first for a changed level to take
		// effect.
		case 1: //Threeway
			typetreeway(machineammo);
			break;
		case 2: //Laser
			laser(LVlaser);
			break;
		case 3: //boom
			boom(LVboom);
			break;
		
		case 4: //Smash
			Smashball(LVsmash);
			break;
		}

	}
	
	/// <summary>
	/// Only 0 to 4 change the selection; any other number leaves typeWeapons as it was.
	/// </summary>
	private void Weaponnumber(int num){
		if(num == 0){
			typeWeapons = 0;
		}
		if(num == 1){
			typeWeapons = 1;
		}
		if(num == 2){
			typeWeapons = 2;
		}
		if(num == 3){
			typeWeapons = 3;
		}
		if(num == 4){
			typeWeapons = 4;
		}
	}
	
	private void normalGunner(int normal) {
		if(normal == 0){
		Instantiate (normalGun, deploy.position, transform.rotation);
		}
	}
	
	/// <summary>
	/// Level 1 fires one bullet, level 2 fires two bullets 0.6 units either side of deploy on x,
	/// and level 3 fans three bullets at -7, 0 and 7 degrees about y in world rotation; any other
	/// level fires nothing.
	/// </summary>
	private void typetreeway(int machineammo){
		if (machineammo == 1) {
			Instantiate (bulletthreeway[0], deploy.position, transform.rotation);
		}
		else if(machineammo == 2){
			Instantiate (bulletthreeway[1], new Vector3(deploy.position.x+0.6f,deploy.position.y,deploy.position.z),transform.rotation);
			Instantiate (bulletthreeway[1], new Vector3(deploy.position.x-0.6f,deploy.position.y,deploy.position.z),transform.rotation);
		}
		else if(machineammo == 3){
			Instantiate (bulletthreeway[2], deploy.position, Quaternion.Euler(0,7,0));
			Instantiate (bulletthreeway[2], deploy.position, Quaternion.Euler(0,-7,0));
			Instantiate (bulletthreeway[2], deploy.position, Quaternion.Euler(0,0,0));
		}
	}
	
	private void treeway(int lv){
		if(lv == 1){
		
		machine = 1;
		
		}
		else if(lv == 2){
		
		machine = 2;
		
		}
		else if(lv == 3){
		
		machine = 3;
		
		}
	}
	
	private void gun(){
		// Copies each saved level into the value the firing methods read; a value outside 1 to 3
		// leaves its target unchanged.
		switch(machine)
		{
			case 1 :
				machineammo = 1;
				break;
				
			case 2 :
				machineammo = 2;
				break;
				
			case 3 :
				machineammo = 3;
				break;
		}
		
		switch(leserG)
		{
			case 1 :
				LVlaser = 1;
				break;
				
			case 2 :
				LVlaser = 2;
				break;
				
			case 3 :
				LVlaser = 3;
				break;
		}
		
		switch(bombG)
		{
			case 1 :
				LVboom = 1;
				break;
				
			case 2 :
				LVboom = 2;
				break;
				
			case 3 :
				LVboom = 3;
				break;
		}
		
		switch(smashG)
		{
			case 1 :
				LVsmash = 1;
				break;
				
			case 2 :
				LVsmash = 2;
				break;
				
			case 3 :
				LVsmash = 3;
				break;
		}
	}
	
	/// <summary>
	/// The parameter shadows the static field of the same name; Weapon passes the static value.
	/// </summary>
	private void laser(int LVlaser){
		if (LVlaser == 1) {
			Instantiate (bulletlaser[0], deploy.position, transform.rotation);

		}
		else if(LVlaser == 2){
		
		Instantiate (bulletlaser[1], deploy.position, transform.rotation);
		}
		
		else if(LVlaser == 3){
			Instantiate (bulletlaser[2], deploy.position, transform.rotation);
		}
	}
	
	private void laserlv(int lv){
		if(lv == 1){
		
		leserG = 1;
		
		}
		else if(lv == 2){
		
		leserG = 2;
		
		}
		else if(lv == 3){
		
		leserG = 3;
		
		}
	}
	
	/// <summary>
	/// Level 2 fires two bombs at plus and minus 7 degrees, and level 3 fires three at -10, 0 and
	/// 10 degrees, all in world rotation rather than the ship's.
	/// </summary>
	private void boom(int LVboom){
		if (LVboom == 1) {
			Instantiate (bulletboom[0], deploy.position, transform.rotation);
		}
		else if (LVboom == 2){
			Instantiate (bulletboom[1], deploy.position,Quaternion.Euler(0,7,0));
			Instantiate (bulletboom[1], deploy.position,Quaternion.Euler(0,-7,0));
		}
		else if (LVboom == 3){
			Instantiate (bulletboom[2], deploy.position,Quaternion.Euler(0,10,0));
			Instantiate (bulletboom[2], deploy.position,Quaternion.Euler(0,-10,0));
			Instantiate (bulletboom[2], deploy.position,Quaternion.Euler(0,0,0));
		}
	}
		
	private void bomblv(int lv){
		if(lv == 1){
		
		bombG = 1;
		
		}
		else if(lv == 2){
		
		bombG = 2;
		
		}
		else if(lv == 3){
		
		bombG = 3;
		
		}
	}
	
	private void Smashball(int LVsmash){
		if(LVsmash == 1){
			Instantiate (bulletsmash[0], deploy.position, transform.rotation);
		}
		else if (LVsmash == 2){
			Instantiate (bulletsmash[1], deploy.position, transform.rotation);
		}
		else if (LVsmash == 3){
			Instantiate (bulletsmash[2], deploy.position, transform.rotation);
		}
	}
	
	private void smashlv(int lv){
		if(lv == 1){
		
		smashG = 1;
		
		}
		else if(lv == 2){
		
		smashG = 2;
		
		}
		else if(lv == 3){
		
		smashG = 3;
		
		}
	}
	
	private void Update(){
		GameObject ButtonPower = GameObject.Find("ButtonPower");
		// The power button's collider is on only while all four markers are active; ButtonPower is
		// found by name each frame.
		if(limitbreakTap[0].active && limitbreakTap[1].active && limitbreakTap[2].active && limitbreakTap[3].active){
			ButtonPower.collider.enabled = true;
		}
		else{
			ButtonPower.collider.enabled = false;
		}
			
		
		// Types 1 and 2 wait machineFreq, types 3 and 4 a fixed 1 s, and type 0 normalSpeed. With
		// machineFreq at 0.1, a held button fires at most about ten times a second, limited by
		// frame timing.
		if(typeWeapons == 1){
			if (AtHitTest) {
				if((Time.time > lastShot + machineFreq)){
					gun();
					Weapon();
				}
			}
		}
		if(typeWeapons == 2){
			if (AtHitTest) {
				if((Time.time > lastShot + machineFreq)){
					gun();
					Weapon();
				}
			}
		}
		if(typeWeapons == 3){
			if (AtHitTest) {
				if((Time.time > lastShot + 1.0f)){
					gun();
					Weapon();
				}
			}
		}
		if(typeWeapons == 4){
			if (AtHitTest) {
				if((Time.time > lastShot + 1.0f)){
					gun();
					Weapon();
				}
			}
		}
		// Here Weapon runs before gun, but normalGunner reads no level, so the order does not
		// change the shot.
		if(typeWeapons == 0){
			if (AtHitTest) {
				if((Time.time > lastShot + normalSpeed)){
					Weapon();
					gun();
				}
			}
		}
	}
	
	/// <summary>
	/// With all four markers active, it vibrates, zeroes both static killall counters, clears the
	/// markers and sends unlockSkull with 2; the warship animation, power spawn and camera shake
	/// below run either way.
	/// </summary>
	private void limitbreak(){

		///////////// check killall
		if(limitbreakTap[0].active && limitbreakTap[1].active && limitbreakTap[2].active && limitbreakTap[3].active){
			Handheld.Vibrate();
			GamePlayController.killall = 0;
			GamePlayControllerBoss1.killall = 0 ;
			limitbreakTap[0].active = false;
			limitbreakTap[1].active = false;
			limitbreakTap[2].active = false;
			limitbreakTap[3].active = false;
			skull.SendMessage("unlockSkull",2);
			
		}

		GameObject warshipAnimation = GameObject.Find("warship_joint");
		
		warshipAnimation.animation.Play("power");


	Instantiate(Power, _Power.position, transform.rotation);
	GameObject camera_main1 = GameObject.Find("Main Camera01");
			//play camerashake animation
		camera_main1.animation.Play("camshake1");
        }
		
		/// <summary>
		/// Only 1 writes, using the same keys Awake reads, so the selection survives a reload.
		/// </summary>
		private void saveGun(int sGun){
			if(sGun == 1){
 				PlayerPrefs.SetInt("Weaponnumber",typeWeapons);
 				PlayerPrefs.SetInt("treeway",machine);
 				PlayerPrefs.SetInt("laserlv",leserG);
 				PlayerPrefs.SetInt("bomblv",bombG);
 				PlayerPrefs.SetInt("smashlv",smashG);
 				sGun = 0;
		
			}
		}
}
