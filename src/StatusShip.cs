/*
 * Tracks the player ship's hull and armor and runs its death and revive flow. Awake adds the
 * upgrades saved in PlayerPrefs to the base maxima and pushes speed to MovementShip, and Start
 * then fills hpship and armorship to those maxima. ApplyDamage takes from armor first and from
 * hull once armor is negative. At zero hull it pauses the game with a revive popup for the first
 * three deaths, and after that it calls Die. Retry, RetryNoGem and DeadSure resume or end the run,
 * and Update refreshes the bars and labels, runs the timed shield and regenerates armor.
 */
using UnityEngine;
using System.Collections;

public class StatusShip : MonoBehaviour
{
	public GameObject _armor;
	public int lookScript;

	public float _hpImprove;
	public UISlider _hp;
	public float _hplenght;

	public UISlider _ar;

	public bool shieldmode;

	public float hpship = 5;
	public float Maxhpship = 5;
	public float armorship = 1;
	public float Maxarmorship = 1;
	public float damage = 1;
	public float hpupgrade;
	public float armorupgrade;
	public float speedupgrade;
	public float damageupgrade;

	private float speedship = 8f;

	private float damagetoenemy;

	public GameObject deadEff;

	/// <summary>
	/// Counts revives used. A revive is offered only while this is below 3.
	/// </summary>
	public int GameOver = 1;
	public bool showGod;
	public float timeGod;
	/// <summary>
	/// Retry and RetryNoGem raise this together with GameOver, so Round stays GameOver + 1 and is
	/// the gem price of the next revive.
	/// </summary>
	public int Round = 1;

	private GameObject rayAim;

	public int Diamons;
	public UILabel DiamonsText;
	public GameObject tryAgain;
	public GameObject PopupInapp;
	public int notusegem;
	public UILabel r;
	public int _round;
	public int[] gemLevel = new int[30];
	public int[] Valgem = new int[30];

	void Awake ()
	{
		notusegem = PlayerPrefs.GetInt ("Lifegem");
		GameOver = 0;
		Round = 1;
		_round = 3;
		rayAim = Instantiate (Resources.Load ("Ray", typeof(GameObject)))as GameObject;

		speedship = 15f;
		_hp.sliderValue = hpship / Maxhpship;
		showGod = false;
		Diamons = PlayerPrefs.GetInt ("gemStore", Diamons);
		hpupgrade = PlayerPrefs.GetFloat ("hpstore", hpupgrade);
		armorupgrade = PlayerPrefs.GetFloat ("armorstore", armorupgrade);
		speedupgrade = PlayerPrefs.GetFloat ("speedstore", speedupgrade);
		damageupgrade = PlayerPrefs.GetFloat ("damagestore", damageupgrade);
		Maxhpship = Maxhpship + hpupgrade; 
		Maxarmorship = Maxarmorship + armorupgrade;
		damage = damage + damageupgrade;
		speedship = speedship + speedupgrade;
		MovementShip.speedShip = speedship;

		timeGod = 0;
	
	}

	void Start ()
	{
		_armor = (GameObject)Resources.Load ("itemshield1", typeof(GameObject));
		if (hpupgrade > 0) {
			// Each upgrade point widens the hull bar by 0.025. For example, hpupgrade 4 gives 0.1,
			// so the x scale becomes 0.6.
			_hpImprove = hpupgrade * (0.05f) / 2;
		} else {
		
			_hpImprove = 0;
		}
		_hp.transform.localScale = new Vector3 (0.5f + _hpImprove, 0.3516827f, 0.7231797f);
		damagetoenemy = 999f;
		hpship = Maxhpship;
		armorship = Maxarmorship;
	}

	void ActionArmor (int show)
	{
		if (show == 1) {
			// Update counts timeGod down and keeps the shield active while it is 0 or more.
			timeGod = 10f;
		}

	}

	void ActionArmorRenew (int show)
	{
		if (show == 1) {
			timeGod = 3f;
		}
	}

	void Maxhealth (int heal)
	{
		hpship = hpship + heal;

	}

	void ApplyDamage (float damage)
	{
		if(showGod==false)
		{
		// When armor ends up below 0, the whole damage is taken from hull, not just the overflow.
		// For example, armor 0.5 and damage 1 leave armor at -0.5 and take 1 from hpship.
		armorship -= damage;
		}

		if (armorship >= 0) {
			shieldmode = true;
		} else {
			shieldmode = false;
		
		}

		if (!shieldmode) {
			if(showGod ==false)
			{hpship -= damage;
			Handheld.Vibrate ();
			}
		} else {
		
		}

		if (hpship <= 0) {
			CapsuleCollider _crash = GetComponent<CapsuleCollider> ();
			_crash.enabled = false;


			// With the collider off, no further hits land. The timeScale of 0 pauses play until a
			// revive or DeadSure sets it back to 1.
			if (GameOver < 3) 
			{
				// The Find checks keep a second popup from opening if another hit arrives first.
				if(notusegem ==1){
				if (!GameObject.Find ("PopupRenewNoGem(Clone)")) {
					tryAgain = Instantiate (Resources.Load ("PopupRenewNoGem", typeof(GameObject)))as GameObject;	
					tryAgain.transform.parent = GameObject.Find ("Panel").transform;
					tryAgain.transform.localScale = new Vector3 (1f, 1f, 1f);
					tryAgain.transform.position = new Vector3 (0f, 0f, -1f);
				}
				Time.timeScale = 0;
				}else{
						if (!GameObject.Find ("PopupRenew(Clone)")) {
							tryAgain = Instantiate (Resources.Load ("PopupRenew", typeof(GameObject)))as GameObject;	
							tryAgain.transform.parent = GameObject.Find ("Panel").transform;
							tryAgain.transform.localScale = new Vector3 (1f, 1f, 1f);
							tryAgain.transform.position = new Vector3 (0f, 0f, -1f);
						}
					Time.timeScale = 0;
				}
			} else 
			{
				Die ();
			}
		}
	}

	void Retry ()
	{
		// For example, the first revive needs 1 gem and removes 1, and the second needs 2 and
		// removes 2. The total is saved at once because Update reloads Diamons every frame.
		if (Diamons >= Round) {

			GameOver++;
			Time.timeScale = 1;
			hpship = Maxhpship;
			gameObject.GetComponent<itemInGame> ().nukeSP ();
			
			Diamons = Diamons - GameOver;
			
			Round++;
			
			PlayerPrefs.SetInt ("gemStore", Diamons);
			ActionArmorRenew (1);
			CapsuleCollider _crash = GetComponent<CapsuleCollider> ();
			_crash.enabled = true;
			Destroy (tryAgain);
			
			Destroy (GameObject.Find ("PopupRenew(Clone)"));
			
			
		} else {
			// With too few gems, the Inapp popup replaces the revive popup and the game stays
			// paused.
			PlayerPrefs.SetInt ("gemStore", Diamons);
			Destroy (GameObject.Find ("PopupRenew(Clone)"));
				if (!GameObject.Find ("Inapp(Clone)")) {
					PopupInapp = Instantiate (Resources.Load ("Inapp", typeof(GameObject)))as GameObject;	
					PopupInapp.transform.parent = GameObject.Find ("Panel").transform;
					PopupInapp.transform.localScale = new Vector3 (1f, 1f, 1f);
					PopupInapp.transform.position = new Vector3 (0f, 0f, -1f);
				}
		}
		
	}

	void OK ()
	{
		Destroy (GameObject.Find ("Nointernet(Clone)"));
		if (!GameObject.Find ("PopupRenew(Clone)")) {
			tryAgain = Instantiate (Resources.Load ("PopupRenew", typeof(GameObject)))as GameObject;	
			tryAgain.transform.parent = GameObject.Find ("Panel").transform;
			tryAgain.transform.localScale = new Vector3 (1f, 1f, 1f);
			tryAgain.transform.position = new Vector3 (0, 0, -1f);
		}
	}

	void RetryNoGem ()
	{
		// Revives without spending gems. _round, shown in the round label, drops by one each time.
		_round--;
		GameOver++;
		Time.timeScale = 1;
		hpship = Maxhpship;
		gameObject.GetComponent<itemInGame> ().nukeSP ();
		Round++;
		ActionArmorRenew (1);
		CapsuleCollider _crash = GetComponent<CapsuleCollider> ();
		_crash.enabled = true;
		Destroy (tryAgain);
		Destroy (GameObject.Find ("PopupRenewNoGem(Clone)"));
	}

	void DeadSure ()
	{
		// Die's Wait coroutine uses WaitForSeconds, which does not advance while timeScale is 0.
		Time.timeScale = 1;
		CapsuleCollider _crash = GetComponent<CapsuleCollider> ();
		_crash.enabled = false;
		SendMessageUpwards ("Die");
		if (GameObject.Find ("PopupRenew(Clone)")) {
			Destroy (GameObject.Find ("PopupRenew(Clone)"));
		} else {
			Destroy (GameObject.Find ("PopupRenewNoGem(Clone)"));
		}
	}

	void Update ()
	{

		// Reloaded every frame so gem changes saved elsewhere show up here.
		Diamons = PlayerPrefs.GetInt ("gemStore", Diamons);
		if (GameObject.Find ("Label")) {
			DiamonsText = GameObject.Find ("Label").GetComponent<UILabel> ();
			DiamonsText.text = Round + "";
		}
		if (GameObject.Find ("round")) {
			r = GameObject.Find ("round").GetComponent<UILabel> ();
			r.text = _round + "";
		}
		rayAim.transform.parent = transform;
		rayAim.transform.localScale = new Vector3 (0.5f, 4.33f, 22.26f);
		_ar.sliderValue = armorship / Maxarmorship;
		_hp.sliderValue = hpship / Maxhpship;

		// The shield spawns 10 units above the prefab's y and is parented to the ship. Once
		// timeGod drops below 0, the tagged shield is destroyed.
		timeGod -= Time.deltaTime;
		if (timeGod >= 0) {
			showGod = true;
			if (!GameObject.FindWithTag ("itemshield")) {	
				var shield = Instantiate (_armor, new Vector3 (transform.position.x, (_armor.transform.position.y + 10), transform.position.z), transform.rotation) as GameObject;
				shield.transform.parent = transform;
			}

		} else {
			showGod = false;
			Destroy (GameObject.FindWithTag ("itemshield")); 
		}
		
		
		
		if (showGod == true) 
		{
			// The clamp below turns 999 into a full bar for the whole window.
			armorship = 999;
		}
		
		armorship = Mathf.Clamp (armorship, 0, Maxarmorship);
		hpship = Mathf.Clamp (hpship, 0, Maxhpship);

		if (armorship < Maxarmorship) {

			// Regenerates a tenth of the maximum per second, so empty armor refills in about 10 s.
			armorship += Maxarmorship / 10 * Time.deltaTime;
		
			_ar.sliderValue = armorship / Maxarmorship;
		}

	}

	void Die ()
	{
		PlayerPrefs.SetInt ("Weaponnumber", 0);
		Instantiate (deadEff, transform.position, transform.rotation);
		gameObject.collider.enabled = false;
		GameObject warship = GameObject.Find ("warship_joint"); 
		warship.animation.Play ("dead");
		MovementShip _move = GetComponent<MovementShip> ();
		MovementShipTilt _tilt = GetComponent<MovementShipTilt> ();
		shoot _shoot = GetComponent<shoot> ();
		_move.enabled = false;
		_shoot.enabled = false;
		_tilt.enabled = false;

		StartCoroutine (Wait ());

		Handheld.Vibrate ();
			}
	
	public IEnumerator Wait ()
	{
		// After 0.5 s, sets the loss flags on both game controllers.
		yield return new WaitForSeconds (0.5f);
		GamePlayControllerBoss1.IsWin = false;
		GamePlayControllerBoss1.GameOver = true;
		
		GamePlayController.IsWin = false;
		GamePlayController.GameOver = true;


		}

	void OnGUI ()
	{
	}

	void OnTriggerEnter (Collider obj)
	{
		// Sends 999 damage to any enemy-tagged object the ship touches.
		if (obj.gameObject.tag == "enemy") {

			obj.SendMessage ("ApplyDamagePlayer", damagetoenemy);
		}
	}
}
