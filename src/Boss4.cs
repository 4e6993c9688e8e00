/*
 * Runs a boss fight. Awake scales max HP and the money reward by the lvgames difficulty and by a
 * stored repeat-kill count. Update fills HP from its start value up to the max, then drives stun,
 * attacks, facing and clips from the animationSet state. ApplyDamage lowers HP only while armor is
 * on and feeds a stagger meter that starts a three-second stun. On death it records the win and
 * the rewards in GamePlayControllerBoss1's static fields. Attacks change at half of max HP, and
 * the lower-HP phase turns the boss toward the player.
 */
using System;
using UnityEngine;

public class Boss4 : MonoBehaviour {
	public float machineFreq = 1f;
	public GameObject stun;
	public Transform stunpoint;
	private float lastShot;
	public int attacktime;
	public bool RandomFire;
	public float[] NumRandomFire;
	public GameObject deadEff;
	public float breakHp;
	public UISlider _hpBoss;
	public float DamageSmash;
	public float Getdamage;
	private Transform player;
	public float Speed;
	private GUIText hpboss;
	public GameObject Won;
	public GameObject Boss;
	public int score;
	public int money;
	private int setlvgames;
	public float _timeAt;
	public bool LooKat;
	public bool titleAction = true;
	
	public float HpBoss1 = 1;
	public float HpBossMax = 3000;
	public bool ArmorOn = true;
	public string animationSet = "idle";
	private int scorehalf = 1;
	private bool heal = true;
	private int _canheal = 1;
	private void Awake() {
		// The repeat-kill count for this boss is clamped to 1..5 and divides the money. Example:
		// money 100 on lvgames 0 becomes 40, then 20 with a count of 2.
		scorehalf = PlayerPrefs.GetInt("moneyBoss4");
		setlvgames = PlayerPrefs.GetInt("lvgames");
		if(setlvgames == 0){
			HpBossMax *= 0.5f;
			money = Mathf.FloorToInt(money*0.4f);
		}
		if(setlvgames == 1){
			HpBossMax *= 1;
			money = Mathf.FloorToInt(money*1f);
		}
		if(setlvgames == 2){
			HpBossMax *= 1.5f;
			money = Mathf.FloorToInt(money*1.5f);
		}
		
		scorehalf = Mathf.Clamp(scorehalf, 1, 5);
		money = money/scorehalf;
		LooKat = false;
		attacktime = 0;
		breakHp = 0;
		titleAction = true;
		_timeAt = 5;
		_canheal = 1;
	}
	
	private void OnGUI() {
	}

	private void moverandom() {
	}

	private void Update() {
		
		// breakHp counts down the stun set in ApplyDamage. When it has run out, the stun effect is
		// found by its clone name and destroyed every frame.
		_timeAt -= Time.deltaTime;
		breakHp -= Time.deltaTime;
		if(breakHp > 0) {
			Getdamage = 0f;
			animationSet = "stun";
			ArmorOn = false;
		}
		else {
			Destroy(GameObject.Find("stunner(Clone)"));
			ArmorOn = true;
		}
		 
		// The fill runs only while _canheal is 1, adding a quarter of the current HP each frame
		// with the collider off, so 2000 becomes 2500. Passing the max clamps HP, stops healing
		// for good and enables the collider.
		if(HpBoss1 <= HpBossMax) {
			heal = _canheal == 1;
			if(heal && _canheal == 1) {
				collider.enabled = false;
				HpBoss1 += 0.5f*(HpBoss1/2f);
				if(HpBoss1 == HpBossMax)
					_canheal = 0; 
			}
		}else{
			HpBoss1 = HpBossMax;
			heal = false;
			_canheal = 0;
			collider.enabled = true;
		}
		
		 

		// The slider is found by name every frame and shows HP as a fraction of the max.
		_hpBoss = GameObject.Find("HPBoss").GetComponent<UISlider>();
		_hpBoss.sliderValue = HpBoss1 / HpBossMax;
		
		// Only the open clip plays until OpenTime(1). After that, attacks repeat once _timeAt runs
		// out, until atimeer has counted three.
		if(titleAction == true) {
			Boss.animation.Play("open");
		}else {		
			if(HpBoss1 <= 0) 
				HpBoss1 = 0;
		
			else if(_timeAt < 0) {
				if(Getdamage >= 10000) {
					if(HpBoss1 > 0){ 
					}else {
						animationSet = "die";
					}
				}else {
					if(attacktime <3) {
						attack();
					}else {
						attacktime = 0;
						Boss.animation.CrossFade("idle");
					}
				}
			}
			
			GameObject players = GameObject.FindWithTag("player");
			if(players != null)
				player = players.transform;
			
			if(LooKat == true) {
				transform.LookAt(player);
			}		
			
			// State names are offset from the clips: attack1 plays the attack2 clip and attack2
			// plays attack3.
			switch(animationSet) {
				case "idle":
					Boss.animation.CrossFade("idle");
					break;
				case "damage":
					Boss.animation.Play("damage");
					break;
				case "attack1":
					Boss.animation.Play("attack2");
					break;
				case "attack2":
					Boss.animation.Play("attack3");
					break;
				case "stun":
					Boss.animation.CrossFade("stun", .2f);
					break;
				case "die":
					break;
			}
			
			if(animationSet == "idle" && !Boss.animation.IsPlaying("damage") && !Boss.animation.IsPlaying("attack3") && !Boss.animation.IsPlaying("attack2")) {
				Boss.animation.CrossFade("idle", .2f);
			}
			
		}
		
	}

	private void Fire() {
		lastShot = Time.time;
		// Above half of max HP the attack2 state is chosen. At half or below, attack1 is chosen
		// and the boss starts facing the player, which look_pp can turn off again.
		if(HpBoss1 > HpBossMax/2f){
			animationSet = "attack2";
		}else {
			animationSet = "attack1";
			LooKat = true;
		}
	}

	private void attack() {
		
		if(RandomFire == true) {
			// The delay is redrawn on every call between the first two NumRandomFire entries.
			machineFreq = UnityEngine.Random.Range(NumRandomFire[0], NumRandomFire[1]);
		}
		
		if(Time.time > lastShot + machineFreq) { 
			Fire();
		}
	}
	
	private void ApplyDamage(float damage) {
		// This runs once, because of IsWin. It saves the bumped kill count under this boss's own
		// key, pays out score and money, and destroys the boss.
		if(HpBoss1 <= 0 && !GamePlayControllerBoss1.IsWin) {
			HpBoss1 = 0;
			GamePlayControllerBoss1.GameOver = true;
			GamePlayControllerBoss1.IsWin = true;
			GamePlayControllerBoss1.killState += 1; 
			scorehalf++;
			PlayerPrefs.SetInt("moneyBoss4", scorehalf);
			GamePlayControllerBoss1.gotscoreState += score;
			GamePlayControllerBoss1.gotmoneyState += money;
			Instantiate(Won, transform.position, transform.rotation);
			Instantiate(deadEff, transform.position, transform.rotation);
			Destroy(gameObject);
		}else {
			// HP drops only while armor is on, so a stun leaves HP untouched. While the fill still
			// runs, hits are divided by 1.5 and push the next attack back 3 seconds.
			if(ArmorOn == true) {
				if(heal == false){
					HpBoss1 -= damage;
				}else{
					HpBoss1 -= damage/1.5f;
					_timeAt = 3;
				}
			}
			
			// Damage builds the stagger meter only outside a stun. At 10000 with HP left, the boss
			// stuns for 3 seconds, and its movement component is not touched here.
			if(breakHp < 0) {
				Getdamage += damage;
			}
			
			if(Getdamage >= 10000) {
				if(HpBoss1 > 0){ 
				breakHp = 3;
					Instantiate(stun, stunpoint.position, transform.rotation);
					Getdamage = 0f;
				}
			}else {
				if(attacktime < 3) {
					attack();
				}else {
					attacktime = 0;
					animationSet = "idle";
				}
			}
			// Finishes the fight on the hit that empties HP.
			if(HpBoss1 <= 0 && !GamePlayControllerBoss1.IsWin) ApplyDamage(0);
		}
		
	}

	private void Reset() {
		Getdamage = 0f;
		animationSet = "idle";
	}

	private void OnTriggerEnter(Collider co) {
		if(co.gameObject.tag == "player") {
			co.SendMessage("ApplyDamage", 7);
		}
	}

	/// <summary>
	/// Besides ending the opening, this enables the collider so hits can land.
	/// </summary>
	private void OpenTime(int o) {
		if(o == 1) {
			collider.enabled = true;
			titleAction = false;
		}
	}

	private void atimeer(int a) {
		if(a == 1) {
			attacktime++;
		}
	}

	/// <summary>
	/// Sets attack3 speed on this object's own Animation: 1 gives 0.1, 2 gives 0.5 and 3 gives
	/// normal speed.
	/// </summary>
	private void Timeslow(int times) {
		if(times == 1) {
			animation["attack3"].speed = 0.1f;
		}
		if(times == 2) {
			animation["attack3"].speed = 0.5f;
		}
		if(times == 3) {
			animation["attack3"].speed = 1f;
		}
	}

	/// <summary>
	/// Facing the player is turned off by 0 and on by 1; any other value leaves it unchanged.
	/// </summary>
	private void look_pp(int looked) {
		if(looked == 0) {
			LooKat = false;
		}
		if(looked == 1) {
			LooKat = true;
		}
	}
}
