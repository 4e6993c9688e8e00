/*
 * Runs an upgrade and shop screen: it loads the player's stats, coins, gems, consumable counts and
 * per-weapon tier flags from PlayerPrefs in Awake, then each Update saves them all back through
 * agree, shows the gun models and stat icons that match the current values, and toggles the
 * upgrade buttons of whichever weapon panel is visible. The public purchase handlers check
 * dontClick, then an ownership or tier flag, then the coin or gem balance. On a shortfall they set
 * warnning, which OnGUI turns into a modal that blocks the main buttons until cancleBuy runs.
 * Changed upgrade counters only turn into new costs once price runs again. back saves and loads
 * the map scene after a delay.
 */
using UnityEngine;

[System.Serializable]
public class upgrade : MonoBehaviour {

	//INAP
	public int GemInapp;
	public int TatolGems;
	/// <summary>
	/// Gem balance, stored under "gemStore"; Update saves it through agree and then reads the same
	/// key back each frame.
	/// </summary>
	public int Gem;
	
	/// <summary>
	/// Eight objects hidden once a second or third tier is bought: 0-1 for machine, 6-7 for laser,
	/// 2-3 for bomb, 4-5 for smash.
	/// </summary>
	public GameObject[] CoinGemDel = new GameObject[8];

	/// <summary>
	/// Main-screen buttons whose colliders are switched off while the purchase popup or the warning
	/// is up, and switched on again in cancleBuy.
	/// </summary>
	public GameObject[] ButtonMainOff;
	/// <summary>
	/// While true, every purchase and upgrade handler returns without doing anything; Coins, Gems
	/// and the OnGUI Buy button set it, cancleBuy clears it.
	/// </summary>
	public bool dontClick;
	public GameObject PopupInapp;

	/// <summary>
	/// Left and right page arrows; GrowGun hides the left one on page 0 and the right one on page
	/// 3.
	/// </summary>
	public GameObject Lchoose;
	public GameObject Rchoose;

	/// <summary>
	/// Read from "chooseLanguge"; OnGUI draws with the plain styles for 0 and the "laos" styles for
	/// 1, and for any other value it draws nothing but still disables the main buttons.
	/// </summary>
	public int Languge;

	public GUIStyle backOkay;
	public GUIStyle Nomoney;
	public GUIStyle backOkaylaos;
	public GUIStyle Nomoneylaos;
	public GUIStyle Buy;
	public GUIStyle bgg;

/////////
	public int m_lv;
	public int l_lv;
	public int b_lv;
	public int s_lv; 
	/// <summary>
	/// Each of the four Gun arrays needs at least four entries, since showWeapons indexes 0 to 3
	/// unconditionally.
	/// </summary>
	public GameObject[] GunMachine ;
	public GameObject[] GunLaser ;
	public GameObject[] GunBomb;
	public GameObject[] GunSmash;


	/// <summary>
	/// Set by _clickPower and cleared by _clickPowerClose; while true, Update shows the bought and
	/// can-upgrade markers of the weapon panel that is active.
	/// </summary>
	public  bool  clickPower = false;
	/// <summary>
	/// Twelve upgrade buttons, three per weapon: 0-2 machine, 3-5 laser, 6-8 bomb, 9-11 smash. A
	/// button's collider is disabled once its tier is bought.
	/// </summary>
	public GameObject[] MachineBT;
	/// <summary>
	/// While 1, Update calls GrowGun every frame, so page changes from slideL and slideR become
	/// visible; Awake forces it back to 0.
	/// </summary>
	[HideInInspector]public int poweron = 0;
	
	/// <summary>
	/// Current page, 0 to 3. Pages map to panels out of order: 0 shows powerUp[0] (machine), 1
	/// shows powerUp[2], 2 shows powerUp[3], 3 shows powerUp[1].
	/// </summary>
	public int next = 0;
	/// <summary>
	/// Four weapon panels indexed as machine, laser, bomb, smash; Update reads powerUp[i].active to
	/// decide which weapon's buttons to show.
	/// </summary>
	public GameObject[] powerUp;
	public GameObject powerUp_mac;
	public GameObject warnningShow;

	//buy Weapon

	public int CanBuyMachine;
	public int CanBuyLaser;
	public int CanBuyBomber;
	public int CanBuySmash;

	//Item
	public GameObject[] rudder;
	public Transform[] boneShip;

	public int selGridInt = 0;
	public string[] selStrings = new string[] {"UPGRADE", "SHOP"};

	public int selGridIntShop;
	public string[] selStringsShop = new string[] {"WEAPONS", "ITEMS"};

	//weapons value
	public int weaponMachine = 0;
	public int weaponLaser = 0;
	public int weaponBomb = 0;
	public int weaponSmash = 0;

	//Item value
	public int Nuke;
	public int smallbomb;
	public int Shield;
	public int smallHealth;
	public int[] priceHp;
	/// <summary>
	/// Cost of the next hp, armor, damage and speed upgrade, derived by price from the counters
	/// below and published each Update under "hpprice", "arprice", "daprice" and "spprice".
	/// </summary>
	public int pricehp;
	public int priceAr;
	public int priceDa;
	public int priceSp;

	//Item lv
	public int priceHpUp = 0;
	public int priceArmorUp = 0;
	public int priceDamageUp = 0;
	public int priceSpeedUp = 0;

	//state value
	public int moneystate;

	//Lv value

	public int lvMoney = 200;

	public bool slotweapons= true;

	public bool slotitems = false;
	/// <summary>
	/// While true, OnGUI draws the not-enough-funds modal on every GUI pass.
	/// </summary>
	public bool warnning = false;

	public bool shop = false;

	public bool j = true;

	//state value
	public float hp;
	public float armor;
	public float speed;
	public float damage;

	public int money;

	public int unlockWALv1 = 1;
	public int unlockWALv2;

	/// <summary>
	/// These flags are rebuilt from numberWeapon on every Update.
	/// </summary>
	private bool choosemachine = true ;
	private bool chooselaser = false;
	private bool choosebomb = false;
	private bool choosesmash = false;
	/// <summary>
	/// Nothing in this class changes it, so it stays at its initial or inspector value; Update
	/// derives Lockup, Lockdown and the choose flags from it.
	/// </summary>
	public int numberWeapon = 0;//0=machine, 1=laser, 2=bomb, 3=smash

	//Button Miscall
	public GameObject[] buttonCanup;
	public GameObject[] buttonUped;

	//Paid
	public GameObject[] Paid;
	public GameObject[] _Price;

	public bool Lockup = false;
	public bool Lockdown = true;

	public string textFieldString = "text field";

	/// <summary>
	/// Per-weapon tier state. lvN != 0 makes upgrade step N purchasable (up*2 needs lv2, up*3 needs
	/// lv3), UplvN != 0 marks step N as bought, and upgradelvN != 0 shows the matching buttonCanup
	/// object.
	/// </summary>
	public gun Machine = new gun ();
	public gun Laser = new gun();
	public gun bomb = new gun();
	public gun smash = new gun();

	public void  Awake (){

		// PlayerPrefs getters without a default return 0 for missing keys, so a fresh install
		// starts with zero stats, money, gems and counters.
		Languge = PlayerPrefs.GetInt("chooseLanguge");
		hp=PlayerPrefs.GetFloat("hpstore");
		armor=PlayerPrefs.GetFloat("armorstore"); 
		speed=PlayerPrefs.GetFloat("speedstore");
		damage=PlayerPrefs.GetFloat("damagestore");
		money=PlayerPrefs.GetInt("moneyStore");
		Gem=PlayerPrefs.GetInt("gemStore");
		
		priceHpUp = PlayerPrefs.GetInt("PriceHp");
		priceArmorUp = PlayerPrefs.GetInt("PriceArmor");
		priceSpeedUp = PlayerPrefs.GetInt("PriceSpeed");
		priceDamageUp = PlayerPrefs.GetInt("PriceDamage");
		
		Nuke = PlayerPrefs.GetInt("valueNuke");
		smallbomb = PlayerPrefs.GetInt("valuesmallbomb");
		Shield = PlayerPrefs.GetInt("valueShield");
		smallHealth = PlayerPrefs.GetInt("valuesmallHealth");
		
		weaponMachine = PlayerPrefs.GetInt("LvMachine");
		weaponLaser = PlayerPrefs.GetInt("LvLaser");
		weaponBomb = PlayerPrefs.GetInt("LvBomb");
		weaponSmash = PlayerPrefs.GetInt("LvSmash");
		
		// These defaults are set before loading so that the GetInt fallbacks below give 1 for lv1
		// and upgradelv1-3 when a key is missing; lv2, lv3 and Uplv1-3 fall back to the gun
		// instance's own values.
		Machine.lv1 = 1;
		Machine.upgradelv1 = 1;
		Machine.upgradelv2 = 1;
		Machine.upgradelv3 = 1;
		
		Laser.lv1 = 1;
		Laser.upgradelv1 = 1;
		Laser.upgradelv2 = 1;
		Laser.upgradelv3 = 1;
		
		bomb.lv1 = 1;
		bomb.upgradelv1 = 1;
		bomb.upgradelv2 = 1;
		bomb.upgradelv3 = 1;
		
		smash.lv1 = 1;
		smash.upgradelv1 = 1;
		smash.upgradelv2 = 1;
		smash.upgradelv3 = 1;
		
		Machine.lv1 = PlayerPrefs.GetInt("Machinelv1",Machine.lv1);
		Machine.lv2 = PlayerPrefs.GetInt("Machinelv2",Machine.lv2);
		Machine.lv3 = PlayerPrefs.GetInt("Machinelv3",Machine.lv3);
		
		Machine.upgradelv1 = PlayerPrefs.GetInt("Machineupgradelv1",Machine.upgradelv1);
		Machine.upgradelv2 = PlayerPrefs.GetInt("Machineupgradelv2",Machine.upgradelv2);
		Machine.upgradelv3 = PlayerPrefs.GetInt("Machineupgradelv3",Machine.upgradelv3);
		Machine.Uplv1 = PlayerPrefs.GetInt("MachineUplv1",Machine.Uplv1);
		Machine.Uplv2 = PlayerPrefs.GetInt("MachineUplv2",Machine.Uplv2);
		Machine.Uplv3 = PlayerPrefs.GetInt("MachineUplv3",Machine.Uplv3);
		
		Laser.lv1 = PlayerPrefs.GetInt("Laserlv1",Laser.lv1);
		Laser.lv2 = PlayerPrefs.GetInt("Laserlv2",Laser.lv2);
		Laser.lv3 = PlayerPrefs.GetInt("Laserlv3",Laser.lv3);
		
		Laser.upgradelv1 = PlayerPrefs.GetInt("Laserupgradelv1",Laser.upgradelv1);
		Laser.upgradelv2 = PlayerPrefs.GetInt("Laserupgradelv2",Laser.upgradelv2);
		Laser.upgradelv3 = PlayerPrefs.GetInt("Laserupgradelv3",Laser.upgradelv3);
		Laser.Uplv1 = PlayerPrefs.GetInt("LaserUplv1",Laser.Uplv1);
		Laser.Uplv2 = PlayerPrefs.GetInt("LaserUplv2",Laser.Uplv2);
		Laser.Uplv3 = PlayerPrefs.GetInt("LaserUplv3",Laser.Uplv3);
		
		bomb.lv1 = PlayerPrefs.GetInt("bomblv1",bomb.lv1);
		bomb.lv2 = PlayerPrefs.GetInt("bomblv2",bomb.lv2);
		bomb.lv3 = PlayerPrefs.GetInt("bomblv3",bomb.lv3);
		
		bomb.upgradelv1 = PlayerPrefs.GetInt("bombupgradelv1",bomb.upgradelv1);
		bomb.upgradelv2 = PlayerPrefs.GetInt("bombupgradelv2",bomb.upgradelv2);
		bomb.upgradelv3 = PlayerPrefs.GetInt("bombupgradelv3",bomb.upgradelv3);
		bomb.Uplv1 = PlayerPrefs.GetInt("bombUplv1",bomb.Uplv1);
		bomb.Uplv2 = PlayerPrefs.GetInt("bombUplv2",bomb.Uplv2);
		bomb.Uplv3 = PlayerPrefs.GetInt("bombUplv3",bomb.Uplv3);
		
		smash.lv1 = PlayerPrefs.GetInt("smashlv1",smash.lv1);
		smash.lv2 = PlayerPrefs.GetInt("smashlv2",smash.lv2);
		smash.lv3 = PlayerPrefs.GetInt("smashlv3",smash.lv3);
		
		smash.upgradelv1 = PlayerPrefs.GetInt("smashupgradelv1",smash.upgradelv1);
		smash.upgradelv2 = PlayerPrefs.GetInt("smashupgradelv2",smash.upgradelv2);
		smash.upgradelv3 = PlayerPrefs.GetInt("smashupgradelv3",smash.upgradelv3);
		smash.Uplv1 = PlayerPrefs.GetInt("smashUplv1",smash.Uplv1);
		smash.Uplv2 = PlayerPrefs.GetInt("smashUplv2",smash.Uplv2);
		smash.Uplv3 = PlayerPrefs.GetInt("smashUplv3",smash.Uplv3);

		// Model tiers load before price and GrowGun run; the first showWeapons call in Update
		// relies on them.
		m_lv = PlayerPrefs.GetInt("m1");
		l_lv = PlayerPrefs.GetInt("m2");
		b_lv = PlayerPrefs.GetInt("m3");
		s_lv = PlayerPrefs.GetInt("m4");
		// Must run after the upgrade counters are loaded. Otherwise pricehp and the other costs
		// keep their default or inspector values until the next upgrade.
		price();

		// Sets up page 0 once; poweron is then forced to 0, so Update does not repeat this until
		// Getpoweron is called.
		GrowGun ();
		poweron = 0;
		

	}
	public void  Start (){
		

		// Hides the purchase popup at startup. Start runs after every Awake, so the popup object
		// exists by now.
		PopupInapp.SetActiveRecursively(false);
		
	}
	public  void _clickPower() {
		
		clickPower = true;
	}
	
	public void _clickPowerClose() {
		
		clickPower = false;
	}
	
	public  void closeWarnning (){
		
		warnningShow.SetActiveRecursively(false);
	}	
	
	public  void  openWarnning (){
		
		warnningShow.SetActiveRecursively(true);
	}
	
	public void Delpoweron (){
		
		poweron = 0;
	}
	
	public  void Getpoweron (){
		
		poweron = 1;
		
	}

	public  void Update (){
		
		// agree writes every field to PlayerPrefs each frame, so a value changed by any handler is
		// saved within one frame without an explicit save.
		showWeapons ();
		agree ();
		if (poweron == 1) {
			
			GrowGun ();
		}
		// Reloaded each frame; for example, upMachine1 sees CanBuyMachine == 1 only after
		// BuyMachine has written "CanBuyMachine".
		CanBuyMachine = PlayerPrefs.GetInt("CanBuyMachine");
		CanBuyLaser = PlayerPrefs.GetInt("CanBuyLaser");
		CanBuyBomber = PlayerPrefs.GetInt("CanBuyBomber");
		CanBuySmash = PlayerPrefs.GetInt("CanBuySmash");

		//usetopup
		PlayerPrefs.SetInt("hpprice",pricehp);
		PlayerPrefs.SetInt("arprice",priceAr);
		PlayerPrefs.SetInt("daprice",priceDa);
		PlayerPrefs.SetInt("spprice",priceSp);

		PlayerPrefs.SetInt("moneyGot",money);
		Gem = PlayerPrefs.GetInt("gemStore");
		PlayerPrefs.SetInt("gemGot",Gem);

		// Refreshes the stat icons; for example, hp 9 activates rudder[1] and armor 12 activates
		// rudder[6].
		itemphpPut (hp);
		itemparmorPut ((int)(armor));
		itempdamagePut ((int)(damage));
		itempspeedPut ((int)(speed));

		// Trace: numberWeapon 0 gives Lockup false and Lockdown true, 3 or more gives Lockup true
		// and Lockdown false, and 1 or 2 sets both true.
		if (numberWeapon<=0) {
			Lockup = false;
			Lockdown =true;
		} else if (numberWeapon>= 3){
			Lockdown = false;
			Lockup=true;
		} else {
			Lockup =true;
			Lockdown = true;
		}
		
		// Exactly one choose flag is true; any value other than 0, 1 or 2 selects smash.
		if (numberWeapon == 0 ) {
			choosemachine= true;
			chooselaser=false;
			choosebomb =false;
			choosesmash =false;
		} else if (numberWeapon == 1) {
			choosemachine= false;
			chooselaser= true;
			choosebomb = false;
			choosesmash = false;
		} else if (numberWeapon == 2) {
			
			choosemachine= false;
			chooselaser= false;
			choosebomb = true;
			choosesmash = false;
		} else {
			
			choosemachine= false;
			chooselaser= false;
			choosebomb = false;
			choosesmash = true ;		
		}
		
		// Machine panel visible with power mode on: for each bought tier, show its bought marker
		// and Paid label, hide its price and disable its button collider.
		if (clickPower && powerUp[0].active) {
			//upgrade Machine
			if (Machine.Uplv1 != 0) {
				buttonUped[0].SetActiveRecursively(true);
				MachineBT[0].collider.enabled =false;
				Paid[0].SetActiveRecursively(true);
				_Price[0].SetActiveRecursively(false);
			}		
			
			if (Machine.Uplv2 != 0) {
				// Owning tier 2 hides CoinGemDel[0], and owning tier 3 hides CoinGemDel[1].
				CoinGemDel[0].SetActiveRecursively(false);
				buttonUped[1].SetActiveRecursively(true);
				MachineBT[1].collider.enabled =false;
				Paid[1].SetActiveRecursively(true);
				_Price[1].SetActiveRecursively(false);
			}
			
			if (Machine.Uplv3 != 0) {
				CoinGemDel[1].SetActiveRecursively(false);				
				buttonUped[2].SetActiveRecursively(true);
				MachineBT[2].collider.enabled =false;
				Paid[2].SetActiveRecursively(true);
				_Price[2].SetActiveRecursively(false);
			}
			
			//Can up or can't up sercurely.
			if (Machine.upgradelv1 != 0) {
				// buttonCanup[12] to [15] pair with the first tier of machine, laser, bomb and
				// smash respectively.
				buttonCanup[0].SetActiveRecursively(true);
				buttonCanup[12].SetActiveRecursively(true);
			} else {
				buttonCanup[0].SetActiveRecursively(false);
				buttonCanup[12].SetActiveRecursively(false);
				
			}
			if(Machine.upgradelv2 != 0) {
				buttonCanup[1].SetActiveRecursively(true);
			} else
				buttonCanup[1].SetActiveRecursively(false);
			
			if(Machine.upgradelv3 != 0) {
				buttonCanup[2].SetActiveRecursively(true);
			} else
				buttonCanup[2].SetActiveRecursively(false);
		} else {
			//machine
			if (Machine.Uplv1 != 0) {
				buttonUped[0].SetActiveRecursively(false);
				MachineBT[0].collider.enabled =false;
				Paid[0].SetActiveRecursively(false);
				_Price[0].SetActiveRecursively(false);
			}		
			
			if (Machine.Uplv2 != 0) {
				buttonUped[1].SetActiveRecursively(false);
				MachineBT[1].collider.enabled =false;
				Paid[1].SetActiveRecursively(false);
				_Price[1].SetActiveRecursively(false);
			}
			
			if (Machine.Uplv3 != 0) {
				buttonUped[2].SetActiveRecursively(false);
				MachineBT[2].collider.enabled =false;
				Paid[2].SetActiveRecursively(false);
				_Price[2].SetActiveRecursively(false);
			}
			
			//machine
			if (Machine.upgradelv1 != 0) {
				buttonCanup[0].SetActiveRecursively(false);
				buttonCanup[12].SetActiveRecursively(false);
			} 
			if(Machine.upgradelv2 != 0) {
				buttonCanup[1].SetActiveRecursively(false);
			} else
				buttonCanup[1].SetActiveRecursively(false);
			
			if(Machine.upgradelv3 != 0) {
				buttonCanup[2].SetActiveRecursively(false);
			} else
				buttonCanup[2].SetActiveRecursively(false);
		}
		
		//Laser
		if (clickPower && powerUp[1].active) {
			if (Laser.Uplv1 != 0) {
				buttonUped[3].SetActiveRecursively(true);
				MachineBT[3].collider.enabled =false;
				Paid[3].SetActiveRecursively(true);
				_Price[3].SetActiveRecursively(false);
			}
			
			if (Laser.Uplv2 != 0) {
				CoinGemDel[6].SetActiveRecursively(false);
				buttonUped[4].SetActiveRecursively(true);
				MachineBT[4].collider.enabled =false;
				Paid[4].SetActiveRecursively(true);
				_Price[4].SetActiveRecursively(false);
			}
			
			if (Laser.Uplv3 != 0) {
				CoinGemDel[7].SetActiveRecursively(false);
				buttonUped[5].SetActiveRecursively(true);
				MachineBT[5].collider.enabled =false;
				Paid[5].SetActiveRecursively(true);
				_Price[5].SetActiveRecursively(false);
			}
			
			//Can up or can't up sercurely.
			if (Laser.upgradelv1 != 0) {
				buttonCanup[3].SetActiveRecursively(true);
				buttonCanup[13].SetActiveRecursively(true);
			} 
			if(Laser.upgradelv2 != 0) {
				buttonCanup[4].SetActiveRecursively(true);
			} else
				buttonCanup[4].SetActiveRecursively(false);
			
			if(Laser.upgradelv3 != 0) {
				buttonCanup[5].SetActiveRecursively(true);
			} else
				buttonCanup[5].SetActiveRecursively(false);
		} else {
			if (Laser.Uplv1 != 0) {
				buttonUped[3].SetActiveRecursively(false);
				// Unlike the other weapons, laser also hides buttonCanup[13] here whenever tier 1
				// is bought.
				buttonCanup[13].SetActiveRecursively(false);
				MachineBT[3].collider.enabled =false;
				Paid[3].SetActiveRecursively(false);
				_Price[3].SetActiveRecursively(false);
			}		
			
			if (Laser.Uplv2 != 0) {
				buttonUped[4].SetActiveRecursively(false);
				MachineBT[4].collider.enabled =false;
				Paid[4].SetActiveRecursively(false);
				_Price[4].SetActiveRecursively(false);
			}
			
			if (Laser.Uplv3 != 0) {
				buttonUped[5].SetActiveRecursively(false);
				MachineBT[5].collider.enabled =false;
				Paid[5].SetActiveRecursively(false);
				_Price[5].SetActiveRecursively(false);
			}
			
			if (Laser.upgradelv1 != 0) {
				buttonCanup[3].SetActiveRecursively(false);
				buttonCanup[13].SetActiveRecursively(false);
			} 
			if(Laser.upgradelv2 != 0) {
				buttonCanup[4].SetActiveRecursively(false);
			} else
				buttonCanup[4].SetActiveRecursively(false);
			
			if(Laser.upgradelv3 != 0) {
				buttonCanup[5].SetActiveRecursively(false);
			} else
				buttonCanup[5].SetActiveRecursively(false);
		}

		//Bomb
		if (clickPower && powerUp[2].active) {
			if (bomb.Uplv1 != 0) {
				buttonUped[6].SetActiveRecursively(true);
				MachineBT[6].collider.enabled =false;
				Paid[6].SetActiveRecursively(true);
				_Price[6].SetActiveRecursively(false);
			}
			
			if (bomb.Uplv2 != 0) {
				CoinGemDel[2].SetActiveRecursively(false);
				buttonUped[7].SetActiveRecursively(true);
				MachineBT[7].collider.enabled =false;
				Paid[7].SetActiveRecursively(true);
				_Price[7].SetActiveRecursively(false);
			}
			
			if (bomb.Uplv3 != 0) {
				CoinGemDel[3].SetActiveRecursively(false);
				buttonUped[8].SetActiveRecursively(true);
				MachineBT[8].collider.enabled =false;
				Paid[8].SetActiveRecursively(true);
				_Price[8].SetActiveRecursively(false);
			}
			
			//Can up or can't up sercurely.
			if (bomb.upgradelv1 != 0) {
				buttonCanup[6].SetActiveRecursively(true);
				buttonCanup[14].SetActiveRecursively(true);
			} 
			if(bomb.upgradelv2 != 0) {
				buttonCanup[7].SetActiveRecursively(true);
			} else
				buttonCanup[7].SetActiveRecursively(false);
			
			if(bomb.upgradelv3 != 0) {
				buttonCanup[8].SetActiveRecursively(true);
			} else
				buttonCanup[8].SetActiveRecursively(false);
		} else {
			if (bomb.Uplv1 != 0) {
				buttonUped[6].SetActiveRecursively(false);
				MachineBT[6].collider.enabled =false;
				Paid[6].SetActiveRecursively(false);
				_Price[6].SetActiveRecursively(false);
			}		
			
			if (bomb.Uplv2 != 0) {
				buttonUped[7].SetActiveRecursively(false);
				MachineBT[7].collider.enabled =false;
				Paid[7].SetActiveRecursively(false);
				_Price[7].SetActiveRecursively(false);
			}
			
			if (bomb.Uplv3 != 0) {
				buttonUped[8].SetActiveRecursively(false);
				MachineBT[8].collider.enabled =false;
				Paid[8].SetActiveRecursively(false);
				_Price[8].SetActiveRecursively(false);
			}
			
			if (bomb.upgradelv1 != 0) {
				buttonCanup[6].SetActiveRecursively(false);
				buttonCanup[14].SetActiveRecursively(false);
			} 
			if(bomb.upgradelv2 != 0) {
				buttonCanup[7].SetActiveRecursively(false);
			} else
				buttonCanup[7].SetActiveRecursively(false);
			
			if(bomb.upgradelv3 != 0) {
				buttonCanup[8].SetActiveRecursively(false);
			} else
				buttonCanup[8].SetActiveRecursively(false);
		}
		
		//Smash
		if (clickPower && powerUp[3].active) {
			if (smash.Uplv1 != 0) {
				buttonUped[9].SetActiveRecursively(true);
				MachineBT[9].collider.enabled =false;
				Paid[9].SetActiveRecursively(true);
				_Price[9].SetActiveRecursively(false);
			}
			
			if (smash.Uplv2 != 0) {
				CoinGemDel[4].SetActiveRecursively(false);
				buttonUped[10].SetActiveRecursively(true);
				MachineBT[10].collider.enabled =false;
				Paid[10].SetActiveRecursively(true);
				_Price[10].SetActiveRecursively(false);
			}
			
			if (smash.Uplv3 != 0) {
				CoinGemDel[5].SetActiveRecursively(false);
				buttonUped[11].SetActiveRecursively(true);
				MachineBT[11].collider.enabled =false;
				Paid[11].SetActiveRecursively(true);
				_Price[11].SetActiveRecursively(false);
			}
			
			//Can up or can't up sercurely.
			if (smash.upgradelv1 != 0) {
				buttonCanup[9].SetActiveRecursively(true);
				buttonCanup[15].SetActiveRecursively(true);
			} 
			if(smash.upgradelv2 != 0) {
				buttonCanup[10].SetActiveRecursively(true);
			} else
				buttonCanup[10].SetActiveRecursively(false);
			
			if(smash.upgradelv3 != 0) {
				buttonCanup[11].SetActiveRecursively(true);
			} else
				buttonCanup[11].SetActiveRecursively(false);
		} else {
			if (smash.Uplv1 != 0) {
				buttonUped[9].SetActiveRecursively(false);
				MachineBT[9].collider.enabled =false;
				Paid[9].SetActiveRecursively(false);
				_Price[9].SetActiveRecursively(false);
			}		
			
			if (smash.Uplv2 != 0) {
				buttonUped[10].SetActiveRecursively(false);
				MachineBT[10].collider.enabled =false;
				Paid[10].SetActiveRecursively(false);
				_Price[10].SetActiveRecursively(false);
			}
			
			if (smash.Uplv3 != 0) {
				buttonUped[11].SetActiveRecursively(false);
				MachineBT[11].collider.enabled =false;
				Paid[11].SetActiveRecursively(false);
				_Price[11].SetActiveRecursively(false);
			}
			
			//Can up or can't up sercurely.
			if (smash.upgradelv1 != 0) {
				buttonCanup[9].SetActiveRecursively(false);
				buttonCanup[15].SetActiveRecursively(false);
			} 
			if(smash.upgradelv2 != 0) {
				buttonCanup[10].SetActiveRecursively(false);
			} else
				buttonCanup[10].SetActiveRecursively(false);
			
			if(smash.upgradelv3 != 0) {
				buttonCanup[11].SetActiveRecursively(false);
			} else
				buttonCanup[11].SetActiveRecursively(false);
		}
		
	}
	
	/// <summary>
	/// Closes the popup and undoes the input block set by Coins, Gems or OnGUI; the OnGUI back
	/// buttons call it after clearing warnning.
	/// </summary>
	public void cancleBuy (){
		
		PopupInapp.SetActiveRecursively(false);
		dontClick = false;
		
		for (  int i = 0; i < ButtonMainOff.Length ; i ++ ) {
			
			ButtonMainOff[i].collider.enabled = true;
		}
	}
	
	/// <summary>
	/// Opens the purchase popup, dismisses any warning and blocks both purchases and main-screen
	/// buttons until cancleBuy runs; Gems does the same.
	/// </summary>
	public void Coins(){
		
		PopupInapp.SetActiveRecursively(true);
		warnning = false;
		dontClick=true;
		
		
		for (  int i = 0; i < ButtonMainOff.Length ; i ++ ) {
			
			ButtonMainOff[i].collider.enabled = false;
			
		}
	}
	
	public  void Gems (){
		
		PopupInapp.SetActiveRecursively(true);
		warnning=false;
		dontClick=true;
		
		for (  int i = 0; i < ButtonMainOff.Length ; i ++ ) {
			
			ButtonMainOff[i].collider.enabled = false;
			
		}
		
	}
	
	/// <summary>
	/// Draws only while warnning is set. Colliders are disabled on every GUI pass because cancleBuy
	/// can re-enable them in between.
	/// </summary>
	public void OnGUI (){
		
		if (warnning) {
			
			for ( int i = 0 ; i < ButtonMainOff.Length ; i ++ ) {
				
				ButtonMainOff[i].collider.enabled = false;			
			}
			
			
			// Exact float comparison, so only an aspect of exactly 1.5 uses the scaled layout. For
			// example, the background is 320*3.2/3 ≈ 341 px wide, offset by half that (≈170.7) so
			// it stays centred.
			if(camera.aspect == 1.5f)
			{

				if (Languge == 0) {
					
					GUI.Box(new Rect((Screen.width/2)-(320f*1.6f/3),(Screen.height/2)-(160f*1.6f/3),(320f*3.2f/3),(160f*3.2f/3)),"",bgg);
					GUI.Box(new Rect((Screen.width/2)-(456f/3),(Screen.height/2)-(98f/3),(912f/3),(198f/3)),"",Nomoney);
					
					// Back button: dismisses the modal and restores input through cancleBuy.
					if (GUI.Button(new Rect((Screen.width/2)-(400f/3),(Screen.height/2)+(150f/3),(976f/9),(352f/9)),"",backOkay)){
						
								warnning = false;
								cancleBuy ();
								
					}
					
					// Buy opens the popup and keeps dontClick set; the main colliders are already
					// off from the loop above, so cancleBuy later restores them.
					if (GUI.Button(new Rect((Screen.width/2)+(160f/9),(Screen.height/2)+(150f/3),(409.6f/3),(102.4f/3)),"",Buy)){
						
						PopupInapp.SetActiveRecursively(true);
						warnning = false;
						dontClick = true;
					}
					
				}
				
				// Language 1 offers only the back button, with no path to the popup from the
				// warning.
				if (Languge == 1) {
					
					
					GUI.Box(new Rect((Screen.width/2)-(320f*1.6f/3),(Screen.height/2)-(160f*1.6f/3),(320f*3.2f/3),(160f*3.2f/3)),"",bgg);
					GUI.Box(new Rect((Screen.width/2)-(456f/3),(Screen.height/2)-(98f/3),(912f/3),(198f/3)),"",Nomoneylaos);
					
					if (GUI.Button(new Rect((Screen.width/2)-(488f/9),(Screen.height/2)+(150f/3),(512f/3),(128f/3)),"",backOkaylaos)){
						
						warnning = false;
						cancleBuy ();
						
					}
				}
			} else {
				// Fixed pixel layout for every other aspect: a 512x256 background centred on the
				// screen.
				if (Languge == 0) {
					
					GUI.Box(new Rect((Screen.width/2)-256,(Screen.height/2)-128,256*2,128*2),"",bgg);
					GUI.Box(new Rect((Screen.width/2)-228,(Screen.height/2)-49,57*8,99),"",Nomoney);
					
					if (GUI.Button(new Rect((Screen.width/2)-(800f/4),(Screen.height/2)+(280f/4),(2440f/17),(880f/17)),"",backOkay)){
						
						warnning = false;
						cancleBuy ();
						
					}
					
					if (GUI.Button(new Rect((Screen.width/2)+(280f/9),(Screen.height/2)+(280f/4),(512f/3),(128f/3)),"",Buy)){
						
						PopupInapp.SetActiveRecursively(true);
						warnning = false;
						dontClick = true;
					}
					
				}
				
				if (Languge == 1) {
					
					//bg
					GUI.Box(new Rect((Screen.width/2)-256,(Screen.height/2)-128,256*2,128*2),"",bgg);
					//warnning
					GUI.Box(new Rect((Screen.width/2)-204,(Screen.height/2)-(82+30),408,165),"",Nomoneylaos);
					//Back
					if (GUI.Button(new Rect((Screen.width/2)-(244f/3),(Screen.height/2)+(200f/4),(488f/3),(176f/3)),"",backOkaylaos)){
						
						warnning = false;
						cancleBuy ();
						
					}
				}
			}
		}
	}
	
	
	
	public void upMachine1 () {
		
		// Tier 1 needs the weapon owned (CanBuyMachine == 1) and 4000 coins; for example, 5000
		// coins leaves 1000.
		if (!dontClick) {
			
			if (CanBuyMachine == 1) {
				if (money < 4000) {
					warnning=true;
				} else {
					// Shows model tier 2 and enables lv2 so upMachine2 becomes available.
					Buy_Machine(2);
					
					Machine.lv2 = 1;
					Machine.lv1 = 1;
					Machine.lv3 =0;
					Machine.Uplv1 = 1;
					Machine.upgradelv2 = 0;
					PlayerPrefs.SetInt("Weaponnumber",1);
					
					
					money -= 4000;
					
					weaponMachine = 1;
				}
			}
		}
	}
	
	/// <summary>
	/// Tier 2 costs 10000 coins; clearing lv2 and setting lv3 hands the next step to upMachine3.
	/// </summary>
	public void upMachine2 () {

		if (!dontClick) {
			
			if (Machine.lv2 != 0) {
				if (money < 10000) {
					warnning = true;
				} else {
					Buy_Machine(3);
					
					Machine.lv1 = 0;				
					Machine.lv3 = 1;
					Machine.lv2 =0;
					Machine.Uplv2 = 1;
					Machine.upgradelv3 = 0;
					
					money -= 10000;
					weaponMachine =2;
					PlayerPrefs.SetInt("treeway",2);
					PlayerPrefs.SetInt("Weaponnumber",1);
				}
			}
		}
		
	}
	
	/// <summary>
	/// Final machine tier is paid in gems (10). It clears lv1 to lv3 so no further step is
	/// purchasable, and shows model tier 4.
	/// </summary>
	public void upMachine3 () {

		if (!dontClick) {
			
			if (Machine.lv3 != 0) {
				if (Gem < 10) {
					warnning = true;
				} else {
					Buy_Machine(4);
					
					Machine.lv1 = 0;			
					Machine.lv2 =0;
					Machine.lv3 =0;
					Machine.Uplv3 = 1;
					Gem -= 10;
					weaponMachine = 3;
					// "treeway" records the machine tier reached, alongside "Weaponnumber" 1 for
					// machine.
					PlayerPrefs.SetInt("treeway",3);
					PlayerPrefs.SetInt("Weaponnumber",1);
					
				}
				
			}
		}
		
		
		
	}	
	
	/// <summary>
	/// Laser tier 1 costs 9000 coins and needs CanBuyLaser == 1; "Weaponnumber" 2 marks laser.
	/// </summary>
	public void upLaser1 (){
		
		if (!dontClick) {
			
			if (CanBuyLaser == 1) {
				if (money < 9000) {
					warnning=true;
				} else {
					Buy_Laser(2);
					
					Laser.lv2 = 1;
					Laser.lv1 = 0;
					Laser.lv3 = 0;
					Laser.Uplv1 = 1;
					Laser.upgradelv2 = 0;
					money -= 9000;
					
					weaponLaser= 1;
					PlayerPrefs.SetInt("Weaponnumber",2);
				}
				
				
			}			
			
		}
		
	}
	
	/// <summary>
	/// Laser tier 2 costs 55000 coins; "laserlv" records the tier for other readers of PlayerPrefs.
	/// </summary>
	public void upLaser2 (){
		
		if (!dontClick) {
			
			if (Laser.lv2 != 0) {
				if (money < 55000) {
					warnning = true;
				} else {
					PlayerPrefs.SetInt("laserlv",2);
					PlayerPrefs.SetInt("Weaponnumber",2);
					Buy_Laser(3);
					
					Laser.lv1 = 0;				
					Laser.lv3 = 1;
					Laser.lv2 =0;
					Laser.Uplv2 = 1;
					Laser.upgradelv3 = 0;
					money -= 55000;
					weaponLaser = 2;
				}
			}
		}
		
		
	}
	
	/// <summary>
	/// Laser tier 3 costs 30 gems and clears lv1 to lv3, ending the laser path.
	/// </summary>
	public void upLaser3 () {
		
		if (!dontClick) {
			
			if (Laser.lv3 != 0) {
				if (Gem < 30) {
					warnning = true;
				} else {
					PlayerPrefs.SetInt("laserlv",3);

					PlayerPrefs.SetInt("Weaponnumber",2);
					
					Buy_Laser(4);
					
					Laser.lv1 = 0;			
					Laser.lv2 =0;
					Laser.lv3 = 0;
					Laser.Uplv3 = 1;
					Gem -= 30;
					weaponLaser = 3;
				}
				
			}
			
		}
	}
	
	/// <summary>
	/// Bomb tiers cost 16000 coins, 25000 coins, then 15 gems; "Weaponnumber" 3 marks bomb.
	/// </summary>
	public void upBomb1 () {
		
		if (!dontClick) {
			
			if (CanBuyBomber == 1) {
				if (money < 16000) {
					warnning=true;
				} else {
					
					PlayerPrefs.SetInt("Weaponnumber",3);
					
					Buy_Bomb(2);
					
					bomb.lv2 = 1;
					bomb.lv1 = 0;
					bomb.lv3 = 0;
					bomb.Uplv1 = 1;
					bomb.upgradelv2 = 0;
					money -= 16000;
					
					weaponBomb = 1;
				}
				
			}
		}
	}
	
	public void upBomb2 () {
		
		if (!dontClick) {
			
			if (bomb.lv2 != 0) {
				if (money < 25000) {
					warnning = true;
				} else {
					PlayerPrefs.SetInt("bomblv",2);
					PlayerPrefs.SetInt("Weaponnumber",3);
					
					Buy_Bomb(3);
					
					bomb.lv1 = 0;				
					bomb.lv3 = 1;
					bomb.lv2 =0;
					bomb.Uplv2 = 1;
					bomb.upgradelv3 = 0;
					money -= 25000;
					weaponBomb = 2;
				}
			}
		}
	}
	
	public  void upBomb3 () {

		if (!dontClick) {
			
			if (bomb.lv3 != 0) {
				if (Gem < 15) {
					warnning = true;
				} else {
					PlayerPrefs.SetInt("bomblv",3);
					PlayerPrefs.SetInt("Weaponnumber",3);
					
					Buy_Bomb(4);
					
					bomb.lv1 = 0;				
					bomb.lv2 =0;
					bomb.lv3 = 0;
					bomb.Uplv3 = 1;
					Gem -= 15;
					weaponBomb = 3;
				}
				
			}
		}
	}
	
	/// <summary>
	/// Smash tiers cost 30000 coins, 35000 coins, then 25 gems; "Weaponnumber" 4 marks smash.
	/// </summary>
	public void upSmash1 () {
		
		if (!dontClick) {
			
			if (CanBuySmash == 1) {
				if (money < 30000) {
					warnning=true;
				} else {
					PlayerPrefs.SetInt("Weaponnumber",4);
					
					Buy_Smash(2);
					
					smash.lv2 = 1;
					smash.lv1 = 0;
					smash.lv3 = 0;
					smash.Uplv1 = 1;
					smash.upgradelv2 = 0;
					money -= 30000;
					
					weaponSmash = 1;
				}
				
			}
		}
		
	}

	
	
	public void upSmash2 () {
		
		if (!dontClick) {
			
			if (smash.lv2 != 0) {
				if (money < 35000) {
					warnning = true;
				} else {
					PlayerPrefs.SetInt("smashlv",2);
					PlayerPrefs.SetInt("Weaponnumber",4);
					
					Buy_Smash(3);
					
					smash.lv1 = 0;				
					smash.lv3 = 1;
					smash.lv2 =0;
					smash.Uplv2 = 1;
					smash.upgradelv3 = 0;
					money -= 35000;
					weaponSmash = 2;
				}
			}
		}
		
		
	}
	
	public void upSmash3 () {
		if (!dontClick) {
			
			if (smash.lv3 != 0) {
				if (Gem < 25) {
					warnning = true;
				} else {
					PlayerPrefs.SetInt("smashlv",3);
					PlayerPrefs.SetInt("Weaponnumber",4);
					
					Buy_Smash(4);
					
					smash.lv1 = 0;			
					smash.lv2 =0;
					smash.lv3 = 0;
					smash.Uplv3 = 1;
					Gem -= 25;
					weaponSmash = 3;
				}
				
			}
		}
	}
	
	/// <summary>
	/// Activates the panel for the current page and the arrows that can still move: page 0 hides
	/// the left arrow and page 3 hides the right one; values outside 0-3 change nothing.
	/// </summary>
	public void GrowGun () {
		
		if (next == 0) {
			Lchoose.SetActiveRecursively(false);
			powerUp[0].SetActiveRecursively(true);
			powerUp[1].SetActiveRecursively(false);
			powerUp[2].SetActiveRecursively(false);
			powerUp[3].SetActiveRecursively(false);
			Rchoose.SetActiveRecursively(true);
			
		}
		
		if (next == 1) {
			powerUp[0].SetActiveRecursively(false);
			powerUp[1].SetActiveRecursively(false);
			powerUp[2].SetActiveRecursively(true);
			powerUp[3].SetActiveRecursively(false);
			Lchoose.SetActiveRecursively(true);
			Rchoose.SetActiveRecursively(true);
			
		}
		
		if (next == 2) {
			powerUp[0].SetActiveRecursively(false);
			powerUp[1].SetActiveRecursively(false);
			powerUp[2].SetActiveRecursively(false);
			powerUp[3].SetActiveRecursively(true);
			Lchoose.SetActiveRecursively(true);
			Rchoose.SetActiveRecursively(true);
			
		}
		
		if (next == 3) {
			powerUp[0].SetActiveRecursively(false);
			powerUp[1].SetActiveRecursively(true);
			powerUp[2].SetActiveRecursively(false);
			powerUp[3].SetActiveRecursively(false);
			Lchoose.SetActiveRecursively(true);
			Rchoose.SetActiveRecursively(false);
		}
		
	}	
	
	/// <summary>
	/// Capped at 3, so calling it on page 3 does nothing. Only next changes here; the panel
	/// switches when GrowGun runs, through poweron == 1 or Awake.
	/// </summary>
	public void slideR () {

		if (next <= 2) {
			next += 1;
		}
		
	}

	

	/// <summary>
	/// Floor of 0.
	/// </summary>
	public void slideL () {

		if (next >= 1) {
			next -= 1;
		}
		
		
	}
	/// <summary>
	/// Unlocks the machine gun for 10 gems if not owned. The flag is written to PlayerPrefs at once
	/// because Update reloads CanBuyMachine every frame.
	/// </summary>
	public  void BuyMachine () {
		if (!dontClick) {
			
			if (CanBuyMachine != 1) {
				// On a shortfall the tier flags are reset to their unlocked-not-owned defaults
				// before the warning appears.
				if (Gem < 10) {
					warnning = true;
					Machine.lv1 = 1;
					Machine.upgradelv1 = 1;
					Machine.upgradelv2 = 1;
					Machine.upgradelv3 = 1;
				} else {
					// Buy_Machine(2) runs last, so the displayed model tier ends at 2.
					Buy_Machine(1);
					Buy_Machine(2);
					
					Machine.lv2 = 1;
					Machine.lv1 = 1;
					Machine.lv3 =0;
					Machine.Uplv1 = 1;
					Machine.upgradelv2 = 0;
					weaponMachine = 1;
					Gem -= 10;
					CanBuyMachine = 1;
					Machine.upgradelv1 = 0;
					PlayerPrefs.SetInt("treeway",1);
					PlayerPrefs.SetInt("Weaponnumber",1);
					PlayerPrefs.SetInt("CanBuyMachine",CanBuyMachine);
				}
			}
			
		}
	}

	/// <summary>
	/// Laser unlock costs 40 gems. Buy_Laser(1) runs after Buy_Laser(2), so the displayed laser
	/// model ends at tier 1; bomber and smash unlocks follow the same order.
	/// </summary>
	public void BuyLaser () {
		if (!dontClick) {
			
			if (CanBuyLaser != 1) {
				if (Gem < 40) {
					warnning = true;
				} else {
					Buy_Laser(2);
					
					Laser.lv2 = 1;
					Laser.lv1 = 0;
					Laser.lv3 = 0;
					Laser.Uplv1 = 1;
					Laser.upgradelv2 = 0;
					weaponLaser= 1;
					
					Buy_Laser(1);
					Gem -= 40;
					CanBuyLaser = 1;
					Laser.upgradelv1 = 0;
					PlayerPrefs.SetInt("laserlv",1);
					PlayerPrefs.SetInt("Weaponnumber",2);
					PlayerPrefs.SetInt("CanBuyLaser",CanBuyLaser);
				}
				
			}
			
		}
		
	}

	/// <summary>
	/// Bomber unlock costs 20 gems and writes "bomblv" 1 and "CanBuyBomber".
	/// </summary>
	public void BuyBomber () {
		if (!dontClick) {
			
			if (CanBuyBomber != 1) {
				if (Gem < 20) {
					warnning = true;
				} else {
					Buy_Bomb(2);

					bomb.lv2 = 1;
					bomb.lv1 = 0;
					bomb.lv3 = 0;
					bomb.Uplv1 = 1;
					bomb.upgradelv2 = 0;
					weaponBomb = 1;
					
					Buy_Bomb(1);
					Gem -= 20;
					CanBuyBomber = 1;
					bomb.upgradelv1 = 0;
					PlayerPrefs.SetInt("bomblv",1);
					PlayerPrefs.SetInt("Weaponnumber",3);
					PlayerPrefs.SetInt("CanBuyBomber",CanBuyBomber);
				}
				
			}
		}
		
	}
	
	/// <summary>
	/// Smash unlock costs 30 gems and writes "smashlv" 1 and "CanBuySmash".
	/// </summary>
	public void BuySmash () {
		
		if (!dontClick) {
			
			if (CanBuySmash != 1) {
				if (Gem < 30) {
					warnning = true;
				} else {
					
					Buy_Smash(2);

					smash.lv2 = 1;
					smash.lv1 = 0;
					smash.lv3 = 0;
					smash.Uplv1 = 1;
					smash.upgradelv2 = 0;
				
					weaponSmash = 1;
					
					Buy_Smash(1);

					Gem -= 30;
					CanBuySmash = 1;
					smash.upgradelv1 = 0;
					PlayerPrefs.SetInt("smashlv",1);
					PlayerPrefs.SetInt("Weaponnumber",4);
					PlayerPrefs.SetInt("CanBuySmash",CanBuySmash);
				}
				
			}
			
		}
		
	}
	
	/// <summary>
	/// Consumables cost coins and are saved immediately: small bomb 3000 (max 3), health 1500 (max
	/// 5), shield 4000 (max 3), nuke 10000 (max 2). At the cap the call does nothing and no warning
	/// appears.
	/// </summary>
	public void BuyBomb () {
		
		if (!dontClick) {
			
			if (smallbomb < 3) {
				if (money < 3000) {
					warnning = true;
				} else {
					
					smallbomb++;
					money -= 3000;
					
					PlayerPrefs.SetInt("valuesmallbomb", smallbomb);
				}
			}
		}
	}
	
	public void BuyHealth () {
		
		if (!dontClick) {
		     
			if (smallHealth < 5) {
				if (money < 1500){
					warnning = true;
				} else {
					smallHealth ++;
					
					money -= 1500;
					
					PlayerPrefs.SetInt("valuesmallHealth",smallHealth);
				}
			}
		}
	}
	
	public void BuyShield () {
		
		if (!dontClick) {
			
			if (Shield < 3) {
				if (money < 4000) {
					warnning = true;
				} else {
					
					Shield ++;
					money-=4000;
					PlayerPrefs.SetInt("valueShield",Shield);
				}
			}
		}
	}
	
	public void BuyNuke (){
		
		if (!dontClick) {
			if (Nuke < 2) {
				if (money < 10000) {
					warnning = true;
				} else {
					

					Nuke ++;
					money -= 10000;

					PlayerPrefs.SetInt("valueNuke",Nuke);
		
				}
			}
		}
	}
	
	/// <summary>
	/// hp stops at 29. From 0 the steps are 0,2,4,6 (+2), 9,12,15 (+3), 19,23 (+4), 29 (+6), nine
	/// purchases costing pricehp at counters 0 to 8, that is 100, 400 and so on up to 8100.
	/// </summary>
	public void UpHp () {
		
		if (!dontClick) {
			
			if (hp < 29) {
				
				if (hp < 29) {
					
					if (money >= pricehp) {
						
						if (hp<=4) {
							hp+=2;
						} else if (hp>=6 && hp<=12) {
							hp+=3;
						} else if (hp>=15 && hp<=19) {
							hp+=4;
						} else if (hp==23) {
							hp+=6;
						}
						
						money-=pricehp;
						priceHpUp+=1;
						
						// Recomputes costs right away so the next purchase in the same frame uses
						// the new price.
						price();		
					
						
						PlayerPrefs.SetFloat("hpstore",hp);
					} else {
						
						warnning = true;
						
					}
				}
				
			}
			
		}
	}
	
	/// <summary>
	/// armor stops at 24. From 0: 1,2,3 (+1), 5,7,9 (+2), 12,15 (+3), 19 (+4), 24 (+5), ten
	/// purchases.
	/// </summary>
	public  void UpArmor () {
		
		if (!dontClick) {
			
			if (armor < 24) {
				
				if (armor < 24) {
					
					if (money >= priceAr) {
						
						if (armor < 3) {
							armor+=1;
						} else if (armor >=3 && armor<9) {
							armor+=2;
						} else if (armor >= 9 && armor<15) {
							armor+=3;
						} else if (armor >= 15 && armor<19) {
							armor+=4;
						} else if (armor == 19) {
							armor+=5;
						}
						
						money-=priceAr;
						priceArmorUp+=1;
						
						price();
						
						
						PlayerPrefs.SetFloat("armorstore",armor);
					} else {
						
						warnning = true;
						
					}
				}
				
			}
			
		}
	}
	
	/// <summary>
	/// damage stops at 20. From 0: 1,2,3,4 (+1), 6,8,10 (+2), 13,16 (+3), 20 (+4), ten purchases.
	/// </summary>
	public  void UpDamage () {
		
		if (!dontClick) {
			
			if (damage < 20) {

				if (damage < 20) {
					
					if (money >= priceDa) {
						
						
						
						if (damage <= 3) {
							damage+=1;
						} else if (damage >= 4 && damage < 10) {
							damage+=2;
						} else if (damage >=10 && damage <= 13) {
							damage+=3;
						} else if (damage >= 16) {
							damage+=4;
						}
						
						
						money-= priceDa;
						priceDamageUp += 1;
						
						price();
						
						PlayerPrefs.SetFloat("damagestore",damage);
						
					} else {
						warnning = true;
						
					}
				}
				
			}
			
		}
	}
	
	/// <summary>
	/// speed goes up by one per purchase, to a maximum of 3, costing 2500, 5000 and 7500.
	/// </summary>
	public void UpSpeed () {
		
		if (!dontClick) {
			
			if (speed < 3) {

				if (speed < 3) {
					
					if (money >= priceSp) {
						
						speed+=1;
						
						money-= priceSp;
						priceSpeedUp+=1;
						
						price();
						
						PlayerPrefs.SetFloat("speedstore",speed);
						} else {
						warnning = true;
						
					}
					
				}
				
			}
		}
	}
	
	/// <summary>
	/// Returns every field to its fresh-game value and clears all PlayerPrefs. The next Update's
	/// agree writes the reset fields back, so the keys reappear with these values.
	/// </summary>
	public  void Reset () {
		
		Machine.lv1 = 1;
		Machine.lv2 = 0;
		Machine.lv3 = 0;
		Machine.upgradelv1 = 1;
		Machine.upgradelv2 = 1;
		Machine.upgradelv3 = 1;
		Machine.Uplv1 = 0;
		Machine.Uplv2 = 0;
		Machine.Uplv3 = 0;
		
		Laser.lv1 = 1;
		Laser.lv2 = 0;
		Laser.lv3 = 0;
		Laser.upgradelv1 = 1;
		Laser.upgradelv2 = 1;
		Laser.upgradelv3 = 1;
		Laser.Uplv1 = 0;
		Laser.Uplv2 = 0;
		Laser.Uplv3 = 0;
		
		bomb.lv1 = 1;
		bomb.lv2 = 0;
		bomb.lv3 = 0;
		bomb.upgradelv1 = 1;
		bomb.upgradelv2 = 1;
		bomb.upgradelv3 = 1;
		bomb.Uplv1 = 0;
		bomb.Uplv2 = 0;
		bomb.Uplv3 = 0;
		
		smash.lv1 = 1;
		smash.lv2 = 0;
		smash.lv3 = 0;
		smash.upgradelv1 = 1;
		smash.upgradelv2 = 1;
		smash.upgradelv3 = 1;
		smash.Uplv1 = 0;
		smash.Uplv2 = 0;
		smash.Uplv3 = 0;
		
		
		hp=0; 
		armor=0;
		speed=0;
		damage=0;
		
		money =0;
		priceHpUp = 0;
		priceArmorUp =0;
		priceDamageUp=0;
		priceSpeedUp =0;

		pricehp=100;
		priceAr=200;
		priceDa=400;  
		priceSp=2500;
		Nuke =0;
		smallbomb = 0;
		Shield=0;
		smallHealth=0;
		CanBuyMachine = 0;
		CanBuyLaser = 0;
		CanBuyBomber = 0;
		CanBuySmash = 0;
		weaponMachine = 0;
		weaponLaser = 0;
		weaponBomb = 0;
		weaponSmash = 0;
		m_lv = 0;
		l_lv = 0;
		b_lv = 0;
		s_lv = 0;
		Gem = 0;
		
		PlayerPrefs.DeleteAll();
		
	}
	
	/// <summary>
	/// Saves the whole in-memory state; Update calls it every frame and back calls it once more
	/// before leaving the scene.
	/// </summary>
	public void agree () {
		
		PlayerPrefs.SetInt("gemStore",Gem);
		PlayerPrefs.SetInt("moneyStore",money);
		PlayerPrefs.SetInt("PriceHp", priceHpUp);
		PlayerPrefs.SetInt("PriceArmor", priceArmorUp);
		PlayerPrefs.SetInt("PriceDamage", priceDamageUp);
		PlayerPrefs.SetInt("PriceSpeed", priceSpeedUp);
		
		PlayerPrefs.SetInt("LvMachine",weaponMachine);
		PlayerPrefs.SetInt("LvLaser",weaponLaser);
		PlayerPrefs.SetInt("LvBomb",weaponBomb);
		PlayerPrefs.SetInt("LvSmash",weaponSmash);
		
		PlayerPrefs.SetInt("Machinelv1",Machine.lv1);
		PlayerPrefs.SetInt("Machinelv2",Machine.lv2);
		PlayerPrefs.SetInt("Machinelv3",Machine.lv3);
		PlayerPrefs.SetInt("Machineupgradelv1",Machine.upgradelv1);
		PlayerPrefs.SetInt("Machineupgradelv2",Machine.upgradelv2);
		PlayerPrefs.SetInt("Machineupgradelv3",Machine.upgradelv3);
		PlayerPrefs.SetInt("MachineUplv1",Machine.Uplv1);
		PlayerPrefs.SetInt("MachineUplv2",Machine.Uplv2);
		PlayerPrefs.SetInt("MachineUplv3",Machine.Uplv3);
		
		PlayerPrefs.SetInt("Laserlv1",Laser.lv1);
		PlayerPrefs.SetInt("Laserlv2",Laser.lv2);
		PlayerPrefs.SetInt("Laserlv3",Laser.lv3);
		PlayerPrefs.SetInt("Laserupgradelv1",Laser.upgradelv1);
		PlayerPrefs.SetInt("Laserupgradelv2",Laser.upgradelv2);
		PlayerPrefs.SetInt("Laserupgradelv3",Laser.upgradelv3);
		PlayerPrefs.SetInt("LaserUplv1",Laser.Uplv1);
		PlayerPrefs.SetInt("LaserUplv2",Laser.Uplv2);
		PlayerPrefs.SetInt("LaserUplv3", Laser.Uplv3);
		
		PlayerPrefs.SetInt("bomblv1",bomb.lv1);
		PlayerPrefs.SetInt("bomblv2",bomb.lv2);
		PlayerPrefs.SetInt("bomblv3",bomb.lv3);
		PlayerPrefs.SetInt("bombupgradelv1",bomb.upgradelv1);
		PlayerPrefs.SetInt("bombupgradelv2",bomb.upgradelv2);
		PlayerPrefs.SetInt("bombupgradelv3",bomb.upgradelv3);
		PlayerPrefs.SetInt("bombUplv1",bomb.Uplv1);
		PlayerPrefs.SetInt("bombUplv2",bomb.Uplv2);
		PlayerPrefs.SetInt("bombUplv3",bomb.Uplv3);
		
		PlayerPrefs.SetInt("smashlv1",smash.lv1);
		PlayerPrefs.SetInt("smashlv2",smash.lv2);
		PlayerPrefs.SetInt("smashlv3",smash.lv3);
		PlayerPrefs.SetInt("smashupgradelv1",smash.upgradelv1);
		PlayerPrefs.SetInt("smashupgradelv2",smash.upgradelv2);
		PlayerPrefs.SetInt("smashupgradelv3",smash.upgradelv3);
		PlayerPrefs.SetInt("smashUplv1",smash.Uplv1);
		PlayerPrefs.SetInt("smashUplv2",smash.Uplv2);
		PlayerPrefs.SetInt("smashUplv3", smash.Uplv3);
		
		PlayerPrefs.SetInt("valueNuke",Nuke);
		PlayerPrefs.SetInt("valuesmallbomb",smallbomb);
		PlayerPrefs.SetInt("valueShield",Shield);
		PlayerPrefs.SetInt("valuesmallHealth",smallHealth);

		PlayerPrefs.SetInt("m1",m_lv);
		PlayerPrefs.SetInt("m2",l_lv);
		PlayerPrefs.SetInt("m3",b_lv);
		PlayerPrefs.SetInt("m4",s_lv);
	}	   
	/// <summary>
	/// Maps each counter to the next cost. For hp, counters 0 to 13 give (n+1)^2*100, for example 3
	/// gives 1600. A counter above 14 leaves the previous price in place.
	/// </summary>
	public  void price () {
		
		if (priceHpUp == 0) {
			pricehp = 100;
		} else if (priceHpUp == 1) {
			pricehp = 400;
		} else if (priceHpUp == 2) {
			pricehp = 900;
		} else if (priceHpUp == 3) {
			pricehp = 1600;
		} else if (priceHpUp == 4) {
			pricehp = 2500; 
		} else if (priceHpUp == 5) {
			pricehp = 3600; 
		} else if (priceHpUp == 6) {
			pricehp = 4900;
		} else if (priceHpUp == 7) {
			pricehp = 6400;
		} else if (priceHpUp == 8) {
			pricehp = 8100;
		} else if (priceHpUp == 9) {
			pricehp = 10000;
		} else if (priceHpUp == 10) {
			pricehp = 12100;
		} else if (priceHpUp == 11) {
			pricehp = 14400;
		} else if (priceHpUp == 12) {
			pricehp = 16900;
		} else if (priceHpUp == 13) {
			pricehp = 19600;
		} else if (priceHpUp == 14) {
			pricehp = 22400;
		}
		
		
		
		if (priceArmorUp == 0) {
			priceAr = 200;
		} else if (priceArmorUp == 1) {
			priceAr = 600;
		} else if (priceArmorUp == 2) {
			priceAr = 1100; 
		} else if (priceArmorUp == 3) {
			priceAr = 1800;
		} else if (priceArmorUp == 4) {
			priceAr = 2700;
		} else if (priceArmorUp == 5) {
			priceAr = 3800;
		} else if (priceArmorUp == 6) {
			priceAr = 5100; 
		} else if (priceArmorUp == 7) {
			priceAr = 6600;
		} else if (priceArmorUp == 8) {
			priceAr = 8300;
		} else if (priceArmorUp == 9) {
			priceAr = 11000;
		} else if (priceArmorUp == 10) {
			priceAr = 13100;
		} else if (priceArmorUp == 11) {
			priceAr = 15400;
		} else if (priceArmorUp == 12) {
			priceAr = 17900;
		} else if (priceArmorUp == 13) {
			priceAr = 19600;
		} else if (priceArmorUp == 14) {
			priceAr = 22400;
		}
		
		
		
		
		if (priceDamageUp == 0) {
			priceDa = 400;
		} else if (priceDamageUp == 1) {
			priceDa = 900;
		} else if (priceDamageUp == 2) {
			priceDa = 1600;
		} else if (priceDamageUp == 3) {
			priceDa = 2500;
		} else if (priceDamageUp == 4) {
			priceDa = 3600;
		} else if (priceDamageUp == 5) {
			priceDa = 4900;
		} else if (priceDamageUp == 6) {
			priceDa = 6400;
		} else if (priceDamageUp == 7) {
			priceDa = 8100; 
		} else if (priceDamageUp == 8) {
			priceDa = 10000;
		} else if (priceDamageUp == 9) {
			priceDa = 15000;
		} else if (priceDamageUp == 10) {
			priceDa = 20000;
		} else if (priceDamageUp == 11) {
			priceDa = 14400;
		} else if (priceDamageUp == 12) {
			priceDa = 16900;
		} else if (priceDamageUp == 13) {
			priceDa = 19600;
		} else if (priceDamageUp == 14) {
			priceDa = 22400;
		}
		
		
		
		// Speed costs rise by 2500 per step for counters 0 to 3; UpSpeed stops at speed 3, so
		// three purchases use counters 0 to 2.
		if (priceSpeedUp == 0) {
			priceSp = 2500;
		} else if (priceSpeedUp == 1) {
			priceSp = 5000;
		} else if (priceSpeedUp == 2) {
			priceSp = 7500;
		} else if (priceSpeedUp == 3) {
			priceSp = 10000;
		} else if (priceSpeedUp == 4) {
			priceSp = 10000;
		} else if (priceSpeedUp == 5) {
			priceSp = 3600;
		} else if (priceSpeedUp == 6) {
			priceSp = 4900;
		} else if (priceSpeedUp == 7) {
			priceSp = 6400;
		} else if (priceSpeedUp == 8) {
			priceSp = 8100;
		} else if (priceSpeedUp == 9) {
			priceSp = 10000;
		} else if (priceSpeedUp == 10) {
			priceSp = 12100;
		} else if (priceSpeedUp == 11) {
			priceSp = 14400;
		} else if (priceSpeedUp == 12) {
			priceSp = 16900;
		} else if (priceSpeedUp == 13) {
			priceSp = 19600;
		} else if (priceSpeedUp == 14) {
			priceSp = 22400;
		}
		
	}	
	/// <summary>
	/// For each weapon, at most one model is active: the one at index lv-1. A tier of 0, or one
	/// above 4, hides all four.
	/// </summary>
	public  void showWeapons () {
		
		if (m_lv == 1) {
			GunMachine[0].active = true;
		} else {
			GunMachine[0].active = false;
		}
		
		if (m_lv == 2) {
			GunMachine[1].active = true;
		} else {
			GunMachine[1].active = false;
		}
		
		if (m_lv == 3) {
			GunMachine[2].active = true;
		} else {
			GunMachine[2].active = false;
		}
		
		if (m_lv == 4) {
			GunMachine[3].active = true;
		} else {
			GunMachine[3].active = false;
		}
		
		if (l_lv == 1) {
			GunLaser[0].active = true;
		} else { 
			GunLaser[0].active = false;
		}
		
		if (l_lv == 2) {
			GunLaser[1].active = true;
		} else {
			GunLaser[1].active = false;
		}
		
		if (l_lv == 3) {
			GunLaser[2].active = true;
		} else {
			GunLaser[2].active = false;
		}
		
		if (l_lv == 4) {
			GunLaser[3].active = true;
		} else {
			GunLaser[3].active = false;
		}
		
		if (b_lv == 1) {
			GunBomb[0].active = true;
		} else {
			GunBomb[0].active = false;
		}
		
		if (b_lv == 2) {
			GunBomb[1].active = true;
		} else {
			GunBomb[1].active = false;
		}
		
		if (b_lv == 3) {
			GunBomb[2].active = true;
		} else {
			GunBomb[2].active = false;
		}
		
		if (b_lv == 4) {
			GunBomb[3].active = true;
		} else {
			GunBomb[3].active = false;
		}
		
		if (s_lv == 1) {
			GunSmash[0].active = true;
		} else {
			GunSmash[0].active = false;
		}
		
		if (s_lv == 2) {
			GunSmash[1].active = true;
		} else {
			GunSmash[1].active = false;
		}
		
		if (s_lv == 3) {
			GunSmash[2].active = true;
		} else {
			GunSmash[2].active = false;
		}
		
		if (s_lv == 4) {
			GunSmash[3].active = true;
		} else {
			GunSmash[3].active = false;
		}
	}
	/// <summary>
	/// Only values 1 to 4 change m_lv; anything else leaves it as it was. The other Buy_* helpers
	/// behave the same for their weapons.
	/// </summary>
	public void Buy_Machine (int lv){
		
		if (lv == 1) {
			m_lv = 1;
		} 
		
		if (lv == 2) {
			m_lv = 2;
		}
		
		if (lv == 3) {
			m_lv = 3;
		}
		if (lv == 4) {
			m_lv = 4;
		}
		
	}
	
	public void Buy_Laser (int lv){
		
		if (lv == 1) {
			l_lv = 1;
		} 
		
		if (lv == 2) {
			l_lv = 2;
		}
		
		if (lv == 3) {
			l_lv = 3;
		}
		if (lv == 4) {
			l_lv = 4;
		}
	}
	
	public void Buy_Bomb (int lv){
		
		if (lv == 1) {
			b_lv = 1;
		} 
		
		if (lv == 2) {
			b_lv = 2;
		}
		
		if (lv == 3) {
			b_lv = 3;
		}
		if (lv == 4) {
			b_lv = 4;
		}
	}
	public void Buy_Smash (int lv){
		
		if (lv == 1) {
			s_lv = 1;
		} 
		
		if (lv == 2) {
			s_lv = 2;
		}
		
		if (lv == 3) {
			s_lv = 3;
		}
		
		if (lv == 4) {
			s_lv = 4;
		}
	}
	/// <summary>
	/// Picks the hp icon: 0 to 2 uses rudder[0], above 2 up to 12 uses [1], above 12 and below 28
	/// uses [2], exactly 29 uses [3]. On the upgrade ladder, 4, 6, 9 and 12 map to [1] and 15, 19
	/// and 23 map to [2].
	/// </summary>
	public void itemphpPut (float hp) {
		
		if (hp>2 && hp<=12) {
			
			rudder[1].active = true;
			
		} else {
			
			rudder[1].active = false;
			
		}
		
		if (hp>12&&hp<28) {
			
			
			print ("dd");
			rudder[2].active = true;
			
		} else {
			
			rudder[2].active = false;
			
		}
		
		if (hp == 29) {
			
			rudder[3].active = true;
			
		} else {
			
			rudder[3].active = false;
			
		}
		
		if (hp<=2 && hp>=0) {
			
			rudder[0].active = true;
			
		} else {
			
			rudder[0].active = false;
			
		}
		
	}
	
	/// <summary>
	/// Armor icons: 0 to 4 uses rudder[4], 5 to 11 uses [5], 12 to 22 uses [6], 24 or more uses
	/// [7].
	/// </summary>
	public  void itemparmorPut (int armor) {
		
		if (armor > 4 && armor < 12) {
			rudder[5].active = true;
		} else {
			
			rudder[5].active = false;
			
		}
		
		if (armor >= 12 && armor < 23 ) {
			rudder[6].active = true;
			
		} else {
			
			rudder[6].active = false;
			
		}
		
		if (armor >= 24 ) {
			
			rudder[7].active = true;
			
		} else {
			
			rudder[7].active = false;
			
		}

		if (armor>=0 && armor<=4) {

			rudder[4].active = true;
			
		} else {

			rudder[4].active = false;
			
		}

		
	}
	/// <summary>
	/// Damage icons: 0 to 3 uses rudder[8], 4 to 9 uses [9], 10 to 18 uses [10], 20 or more uses
	/// [11].
	/// </summary>
	public void itempdamagePut (int damage) {
		if (damage >= 4 && damage < 10) {
			rudder[9].active = true;
			
		} else {

			rudder[9].active = false;
			
		}
		
		if (damage >= 10 && damage < 19) {
			
			rudder[10].active = true;
			
		} else {
			
			rudder[10].active = false;
			
		}
		
		if (damage >= 20) {
			
			// Written on every frame while damage is at least 20, since Update calls this each
			// frame.
			PlayerPrefs.SetFloat("speednormalGun",-0.1f);
			rudder[11].active = true;

		} else {
			rudder[11].active = false;
			
		}

		if (damage>=0 && damage<4) {

			rudder[8].active = true;

		} else {

			rudder[8].active = false;
		}
		
	}
	
	/// <summary>
	/// Speed icons: 0 uses rudder[12], 1 uses [13], 2 uses [14], 3 or more uses [15].
	/// </summary>
	public void itempspeedPut (int speed) {
		if ( speed == 1) {
			rudder[13].active = true;
		} else {
			rudder[13].active = false;
		}
		
		if (speed == 2) {
			
			rudder[14].active = true;
		} else {
			rudder[14].active = false;
		}
		
		if (speed >=3) {
			rudder[15].active = true;
		} else {
			rudder[15].active = false;
		}
		
		if (speed == 0) {
			rudder[12].active = true;
		} else {
			rudder[12].active = false;
		}
		
	}
	
	/// <summary>
	/// Saves state, then schedules Loaded after 1.5 seconds. Invoke looks the method up by name, so
	/// renaming Loaded breaks the scene change.
	/// </summary>
	public void back () {
		warnning = false;
		agree();
		Invoke("Loaded",1.5f);
	}
	public void Loaded () {
		// Loads the scene by name; Unity requires "map" to be included in the build's scene list.
		Application.LoadLevel("map");
	}
}
