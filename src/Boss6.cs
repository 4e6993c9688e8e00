/*
 * Runs a boss with the same heal, stun, death and reward flow as Boss5, saving its kill count
 * under "moneyBoss6". Here Fire chooses among three attack states by absolute health and does not
 * count attacks, so attacktime rises only through atimeer. Armor lets damage through in full,
 * while a stun doubles it, and Update plays each attack state as the clip of the same name.
 */
using UnityEngine;

public class Boss6 : MonoBehaviour {
	public float HpBoss1 = 1;
	public float HpBossMax = 3000;
	
	public float machineFreq = 1.0f;
	private float lastShot;
	public bool titleAction = true;
	public bool ArmorOn = true;
	public int attacktime = 0;
	private int scorehalf = 1;
	public bool RandomFire;
	public float[] NumRandomFire;
	public string animationSet = "idle";
	public GameObject stun;
	public GameObject deadEff;
	public float breakHp = 0;
	public Transform stunpoint;
	public UISlider _hpBoss;
	public float DamageSmash;
	public float Getdamage;
	private Transform player;
	public float Speed = 0;
	private GUIText hpboss;
	public GameObject Won;
	public int score;
	public int money;
	private int setlvgames;
	private bool heal = true;
	private int _canheal = 1;
	public float _timeAt;
	void Awake(){
		// A missing key reads as 0 and is clamped to 1, so the first fight pays full money. Each
		// kill stores one more, up to a divisor of 5.
		scorehalf = PlayerPrefs.GetInt ("moneyBoss6");
		setlvgames = PlayerPrefs.GetInt("lvgames");
		if(setlvgames == 0){
			HpBossMax = HpBossMax * 0.5f;
			money = Mathf.FloorToInt(money * 0.4f);
		}
		if(setlvgames == 1){
			HpBossMax = HpBossMax * 1.0f;
			money = Mathf.FloorToInt(money * 1.0f);
		}
		if(setlvgames == 2){
			HpBossMax = HpBossMax * 1.5f;
			money = Mathf.FloorToInt(money * 1.5f);
		}
		scorehalf = Mathf.Clamp (scorehalf, 1, 5);
		money = money / scorehalf;
		attacktime = 0;
		breakHp = 0;
		titleAction = true;
		_timeAt = 5;
		_canheal = 1;
}
	
	void OnGUI () {
	}
	void moverandom () {
	}
	void Update () {
		_timeAt -= Time.deltaTime;
		breakHp -= Time.deltaTime;
		// breakHp counts down every frame, so it sits below zero between stuns, and any object
		// named stunner(Clone) is destroyed each frame outside a stun.
		if ( breakHp > 0 ){
			Getdamage = 0;
			animationSet = "stun";
			ArmorOn = false;
		}else{
			Destroy(GameObject.Find("stunner(Clone)"));
			ArmorOn = true;
		}
		if(HpBoss1 <= HpBossMax){
			heal = true;
			// Growing by a quarter per frame from 1, a maximum of 3000 is passed after about 36
			// frames, because 1.25^36 is near 3000.
			if(heal && _canheal == 1){
				collider.enabled = false;
				HpBoss1 += (0.5f *(HpBoss1/2.0f));
				if(HpBoss1 == HpBossMax){
					_canheal = 0;
				}
			}
		}else{
			HpBoss1 = HpBossMax;
			heal = false;
			_canheal = 0;
			collider.enabled = true;
		}

		_hpBoss = GameObject.Find("HPBoss").GetComponent<UISlider>();
		_hpBoss.sliderValue = HpBoss1/HpBossMax;
		
		if (titleAction == true){
			animation.Play("open");
		}else{
			if ( HpBoss1 <= 0 ){
				HpBoss1 = 0;
			}else if(_timeAt < 0){
				if ( Getdamage >= 10000 ){
					if ( HpBoss1 > 0 ){
					}else{
						animationSet = "die";
					}
				}else if (attacktime < 3){
					attack();
				}else{
					attacktime = 0;
					animationSet = "idle";
				}
			}
		
			GameObject players = GameObject.FindWithTag("player");
			if (players != null) player = players.transform;
			transform.LookAt(player);
			
			switch (animationSet)
			{
			case "idle":
				animation.CrossFade("idle");
				break;
			case "damage":
				animation.Play("damage");
				break;
			case "attack1":
				animation.Play("attack1");
				break;
			case "attack2":
				animation.Play("attack2");
				break;
			case "attack3":
				animation.Play("attack3");
				break;
			case "stun":
				animation.CrossFade("stun",0.2f);
				break;
			case "die":
				break;
			}
			if (animationSet == "idle" && !animation.IsPlaying("damage") && !animation.IsPlaying("attack3") && !animation.IsPlaying("attack2"))
			{
				animation.CrossFade("idle",0.2f);
			}
		}
	}
	void Fire () {
		lastShot = Time.time;
		// Health above 30000 gives attack1, between 20000 and 30000 gives attack2, and below 20000
		// gives attack3. At exactly 30000 or 20000 the previous state is kept, and when HpBossMax
		// is 20000 or less only attack3 is chosen.
		if(HpBoss1 > 30000){
			animationSet = "attack1";
		}
		if(HpBoss1 < 30000 && HpBoss1 > 20000){
			animationSet = "attack2";
		}
		if(HpBoss1 < 20000){
			animationSet = "attack3";
		}
	}
	void attack () {
		if (RandomFire){
			machineFreq = Random.Range(NumRandomFire[0], NumRandomFire[1]);
		}
		if (Time.time > lastShot + machineFreq) {
			Fire();
		}
	}
	void ApplyDamage (float damage) {
		if (HpBoss1 <= 0 && !GamePlayControllerBoss1.IsWin){
			HpBoss1 = 0;
			GamePlayControllerBoss1.GameOver = true;
			GamePlayControllerBoss1.IsWin = true;
			GamePlayControllerBoss1.killState ++;
			GamePlayControllerBoss1.gotscoreState += score ;
			GamePlayControllerBoss1.gotmoneyState += money ;
			Instantiate(Won,transform.position,transform.rotation);
			Instantiate(deadEff,transform.position,transform.rotation);
			scorehalf ++;
			PlayerPrefs.SetInt("moneyBoss6",scorehalf);
			Destroy(gameObject);

		}else{
			// Armor does not reduce damage. A stunned boss takes double, so a hit of 500 removes
			// 1000, and _timeAt = 3 delays its next attack.
			if (ArmorOn){
				HpBoss1 -= damage;
			}else {
				HpBoss1 -= damage*2;
				_timeAt = 3;
			}
			
			if (breakHp < 0){
				Getdamage += damage;
			}
			if ( Getdamage >= 10000 ){
				if ( HpBoss1 > 0){
					Instantiate(stun,stunpoint.position, transform.rotation);
					breakHp = 3;
					Getdamage = 0;
				}
			}else if (attacktime < 3){
				attack();
			}else{
				attacktime = 0;
				animationSet = "idle";
			}
			if (HpBoss1 <= 0 && !GamePlayControllerBoss1.IsWin) ApplyDamage(0);
		}
	}
	void Reset () {
		Getdamage = 0;
		animationSet = "idle";
	}
	void OnTriggerEnter(Collider co) {
		if  (co.gameObject.tag == "player") {
			co.SendMessage("ApplyDamage", 7);
		}
	}
	
	void OpenTime(int o){
		if(o == 1){
			titleAction = false;
		}
	}
	void atimeer (int a) {
		if(a == 1){
			attacktime ++;
		}
	}

}
