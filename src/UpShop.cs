/*
 * A Unity shop screen that holds the player's coins, gems, four weapons with three paid tiers
 * each, four stat upgrades and four consumables, and keeps all of it in PlayerPrefs. Awake
 * restores the saved values, derives the current stat prices with price() and shows the weapon
 * carousel with GrowGun(). Update then redraws weapon models, stat indicators and tier buttons
 * every frame, and calls agree() to write everything back. Purchase methods check dontClick and a
 * funds threshold, set warnning when funds fall short (OnGUI then shows the NoMoney panel), or
 * else change state and spawn a purchase effect. Store products are requested through
 * GoogleIAB.purchaseProduct, and the Got* methods credit what they deliver.
 */
using UnityEngine;

public class UpShop : MonoBehaviour {

	/// <summary>
	/// Tier state for one weapon; Machine, Laser, bomb and smash each have their own instance.
	/// Every field is used as a 0/1 flag. The tier purchase methods read lvN to decide whether a
	/// tier can be bought, and Update reads UplvN and upgradelvN to choose which buttons, paid
	/// marks and prices to show. All nine fields are saved and loaded under keys made of the weapon
	/// name plus the field name, such as "Laserupgradelv2".
	/// </summary>
	public class gun
	{
		/// <summary>
		/// lv2 and lv3 gate the second and third tier purchases: upX2 requires lv2 == 1 and upX3
		/// requires lv3 == 1. Each tier purchase clears the flag it used and sets the next one, so
		/// the tiers can only be bought in order.
		/// </summary>
		public int lv1;
		public int lv2;
		public int lv3;


		/// <summary>
		/// A value of 1 shows the matching "can upgrade" object in buttonCanup while the weapon's
		/// panel is open. The gem unlock clears upgradelv1 and upgradelv2, tier 1 clears upgradelv2
		/// and tier 2 clears upgradelv3. Awake and Reset default all three to 1.
		/// </summary>
		public int upgradelv1;
		public int upgradelv2;
		public int upgradelv3;

		/// <summary>
		/// Set to 1 when the matching tier is bought. Update then keeps that tier's MachineBT
		/// collider disabled and, while the panel is open, shows its buttonUped and Paid objects
		/// and hides its _Price.
		/// </summary>
		public int Uplv1;
		public int Uplv2;
		public int Uplv3;
	}

	//In-App Billings
	public GameObject PopupNONET;
	/// <summary>
	/// Once the life gem product is owned, Update switches off the collider on gC and changes gemL
	/// to the "cannotbuy2" sprite; cC and coinsL are handled the same way for the coin doubler.
	/// </summary>
	public GameObject gC;
	public GameObject cC;
	public UISprite gemL;
	public UISprite coinsL;

	public int Coinz;
	public int lvMoney = 200;
	public int gemInapp;
	public int TatolCoins;
	public int TatolgemStores;
	/// <summary>
	/// Holds 1 once the coin doubler has been credited. It is saved under "DBCoinss" and re-read by
	/// OnGUI on every GUI event.
	/// </summary>
	public int DBCoins;
	/// <summary>
	/// Holds 1 once the life gem product has been credited. It is saved under "Lifegem" and re-read
	/// by OnGUI on every GUI event.
	/// </summary>
	public int LifegemStore;

	public GameObject[] buttionCash;
	public GameObject NoMoney;

	public int Gem = 0;
	/// <summary>
	/// The colliders of these objects are disabled while the in-app popup or the NoMoney panel is
	/// up. cancleBuy, OK and OnUnlock turn them back on.
	/// </summary>
	public GameObject[] ButtonMainOff;
	/// <summary>
	/// Every purchase method requires this to be false. Coins, Gems and buyOnmoney set it while the
	/// in-app popup is open.
	/// </summary>
	public bool dontClick = false;
	public bool slotitems = false;
	public bool slotweapons = true;
	/// <summary>
	/// A purchase method sets this when funds are short, and OnGUI shows NoMoney for as long as it
	/// stays true.
	/// </summary>
	public bool warnning = false;
	public bool upgrade = true;
	public bool shop = false;
	public GameObject PopupInapp;

	public GameObject Lchoose;
	public GameObject Rchoose;
	public int Languge;
	public GUIStyle backOkay;
	public GUIStyle Nomoney;
	public GUIStyle backOkaylaos;
	public GUIStyle Nomoneylaos;
	public GUIStyle Buy;
	public GUIStyle bgg;
	
	/// <summary>
	/// The model level shown for each weapon, in the order machine, laser, bomb, smash. A value of
	/// 0 shows no model, and 1 to 4 select element 0 to 3 of GunMachine, GunLaser, GunBomb or
	/// GunSmash in showWeapons. They are saved as "m1" to "m4".
	/// </summary>
	public int m_lv;
	public int l_lv;
	public int b_lv;
	public int s_lv;
	public int unlockWALv1 = 1 ;
	public  GameObject[] GunMachine;
	public  GameObject[] GunLaser;
	public  GameObject[] GunBomb;
	public  GameObject[] GunSmash;
	/// <summary>
	/// True while a weapon's tier panel is open. While it is set, Update shows tier buttons only
	/// for the carousel page whose powerUp object is active.
	/// </summary>
	public bool clickPower;
	/// <summary>
	/// One purchase button per weapon tier, using the same 0-11 layout as buttonUped. Update
	/// disables the collider of each bought tier.
	/// </summary>
	public  GameObject[] MachineBT;
	/// <summary>
	/// While this is 1, Update calls GrowGun every frame, so changes that slideL and slideR make to
	/// next appear on screen.
	/// </summary>
	public  int poweron;

	/// <summary>
	/// The carousel page, kept in the range 0 to 3 by slideR and slideL. The pages map to
	/// powerUp[0] (machine), powerUp[2] (bomb), powerUp[3] (smash) and powerUp[1] (laser), in that
	/// order.
	/// </summary>
	public int next = 0;
	public GameObject[] powerUp;
	public GameObject powerUp_mac;
	
	public GameObject warnningShow;	
	
	/// <summary>
	/// Holds 1 once the weapon has been unlocked with gems. The BuyX methods save these flags and
	/// Update reloads them from PlayerPrefs every frame. The first coin tier requires 1, and the
	/// gem unlock requires any other value.
	/// </summary>
	public int CanBuyMachine;
	public int CanBuyLaser;
	public int CanBuyBomber;
	public int CanBuySmash;
	public int unlockWALv2 = 0;

	/// <summary>
	/// Stat indicator objects in four groups: 0-3 for hp, 4-7 for armor, 8-11 for damage and 12-15
	/// for speed. The itemp*Put methods switch them every frame from the current stat values.
	/// </summary>
	public GameObject[] rudder;
	public Transform[] boneShip;

	public int selGridInt = 0;
	public int selGridIntShop = 0;

	public int weaponMachine = 0;
	public int weaponLaser = 0;
	public int weaponBomb = 0;
	public int weaponSmash = 0;
	public int Nuke = 0;
	public int smallbomb = 0;
	public int Shield = 0;
	public int smallHealth = 0;

	public int[] priceHp;
	/// <summary>
	/// The current coin cost of the next purchase for each stat. price() derives these from the
	/// matching price*Up counter, and Update also writes them under "hpprice", "arprice", "daprice"
	/// and "spprice".
	/// </summary>
	public int pricehp;
	public int priceAr = 0;
	public int priceDa = 0;
	public int priceSp = 0;

	/// <summary>
	/// The number of purchases made for each stat. These are saved under "PriceHp", "PriceArmor",
	/// "PriceSpeed" and "PriceDamage", and price() uses them as the table index.
	/// </summary>
	public int priceHpUp;
	public int priceArmorUp;
	public int priceDamageUp;
	public int priceSpeedUp;

	/// <summary>
	/// Update leaves exactly one of these true, chosen by numberWeapon: 0 selects machine, 1 laser,
	/// 2 bomb, and any other value smash.
	/// </summary>
	private bool choosemachine = true ;
	private bool chooselaser = false ;
	private bool choosebomb  = false ;
	private bool choosesmash = false ;

	public int moneystate = 0;

	
	/// <summary>
	/// Stat values stored as floats. Each Up* method adds a step that depends on the current value,
	/// and they are saved under "hpstore", "armorstore", "speedstore" and "damagestore".
	/// </summary>
	public float hp = 0;
	public float armor = 0;
	public float speed = 0;
	public float damage = 0;
	public int money;
	public int numberWeapon;

	
	
	/// <summary>
	/// Tier UI arrays indexed by weapon and tier: 0-2 for machine, 3-5 for laser, 6-8 for bomb and
	/// 9-11 for smash. buttonCanup also uses 12 to 15, one extra object per weapon in the same
	/// weapon order, switched together with that weapon's first upgrade flag.
	/// </summary>
	public GameObject[] buttonCanup;
	public GameObject[] buttonUped;
	public GameObject[] Paid;
	public GameObject[] _Price;
	
	/// <summary>
	/// Cost icons hidden once a later tier is bought. Elements 0 and 1 belong to machine tiers 2
	/// and 3, 2 and 3 to bomb, 4 and 5 to smash, and 6 and 7 to laser. The inspector can replace
	/// the eight-element array.
	/// </summary>
	public GameObject[] CoinGemDel = new GameObject[8] ;

	/// <summary>
	/// Update sets these every frame from numberWeapon. A value of 0 or less sets only Lockdown, 3
	/// or more sets only Lockup, and 1 or 2 sets both.
	/// </summary>
	public bool Lockdown = true;
	public bool Lockup = false ;
	
	public string textFieldString = "text field";
	
	public gun Machine = new gun ();
	public gun Laser = new gun ();
	public gun bomb = new gun ();
	public gun smash = new gun ();


	/// <summary>
	/// Runs before Start. It initialises the billing plugin, restores every saved value, then
	/// derives prices and shows the first carousel page. The keys read here must match the ones
	/// that agree(), the Buy methods and the stat upgrades write, or that progress comes back empty
	/// on the next load.
	/// </summary>
	void Awake()
	{
		string key = "your public key from the Android developer portal here";
		key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		
		// Initialize the In-App Billing plugin and pass it your public key from the android developer portal
		GoogleIAB.init( key );
		//----------------------------
		LifegemStore = PlayerPrefs.GetInt("Lifegem",LifegemStore);
		// No default is given here, so a missing key yields 0, which Update treats as the coin
		// doubler not being owned.
		DBCoins      = PlayerPrefs.GetInt("DBCoinss");


        Languge 	= PlayerPrefs.GetInt ("chooseLanguge");
        hp          = PlayerPrefs.GetFloat("hpstore");
		armor       = PlayerPrefs.GetFloat ("armorstore");
		speed 		= PlayerPrefs.GetFloat ("speedstore");
		damage  	= PlayerPrefs.GetFloat ("damagestore");
		money 		= PlayerPrefs.GetInt ("moneyStore");
		Gem         = PlayerPrefs.GetInt("gemStore");

		priceHpUp	= PlayerPrefs.GetInt("PriceHp");
		priceArmorUp 	 =	PlayerPrefs.GetInt("PriceArmor");
		priceSpeedUp 	 =	PlayerPrefs.GetInt("PriceSpeed");
		priceDamageUp 	 =	PlayerPrefs.GetInt("PriceDamage");
		Nuke         =  PlayerPrefs.GetInt("valueNuke");
		smallbomb    =  PlayerPrefs.GetInt("valuesmallbomb");
		Shield       =  PlayerPrefs.GetInt("valueShield");
		smallHealth  =  PlayerPrefs.GetInt("valuesmallHealth");
		
		weaponMachine	=  PlayerPrefs.GetInt("LvMachine");
		weaponLaser		= PlayerPrefs.GetInt("LvLaser");
		weaponBomb		= PlayerPrefs.GetInt("LvBomb");
		weaponSmash		= PlayerPrefs.GetInt("LvSmash");

		//machinegun----------------------------
		this.Machine.lv1 = 1;
		// Defaults for a fresh save: tier 1 available and all three upgrade buttons shown. They
		// are set before the reads below so that GetInt falls back to them when a key is missing.
		this.Machine.upgradelv1 = 1 ;
		this.Machine.upgradelv2 = 1 ;
		this.Machine.upgradelv3 = 1 ;

		
		//laser----------------------------
		this.Laser.lv1 = 1;
		this.Laser.upgradelv1 = 1 ;
		this.Laser.upgradelv2 = 1 ;
		this.Laser.upgradelv3 = 1 ;
		

		//bomb----------------------------
		this.bomb.lv1 = 1;
		this.bomb.upgradelv1 = 1 ;
		this.bomb.upgradelv2 = 1 ;
		this.bomb.upgradelv3 = 1 ;

		//smash----------------------------
		this.smash.lv1 = 1;
		this.smash.upgradelv1 = 1 ;
		this.smash.upgradelv2 = 1 ;
		this.smash.upgradelv3 = 1 ;

		//machinegun----------------------------
		this.Machine.lv1 = PlayerPrefs.GetInt ("Machinelv1",this.Machine.lv1);
		this.Machine.lv2 = PlayerPrefs.GetInt ("Machinelv2",this.Machine.lv2);
		this.Machine.lv3 = PlayerPrefs.GetInt ("Machinelv3",this.Machine.lv3);

		this.Machine.upgradelv1 = PlayerPrefs.GetInt ("Machineupgradelv1",this.Machine.upgradelv1);
		this.Machine.upgradelv2 = PlayerPrefs.GetInt ("Machineupgradelv2",this.Machine.upgradelv2);
		this.Machine.upgradelv3 = PlayerPrefs.GetInt ("Machineupgradelv3",this.Machine.upgradelv3);

		this.Machine.Uplv1 = PlayerPrefs.GetInt ("MachineUplv1",this.Machine.Uplv1);
		this.Machine.Uplv2 = PlayerPrefs.GetInt ("MachineUplv2",this.Machine.Uplv2);
		this.Machine.Uplv3 = PlayerPrefs.GetInt ("MachineUplv3",this.Machine.Uplv3);
		
		//laser----------------------------
		this.Laser.lv1 = PlayerPrefs.GetInt ("Laserlv1",this.Laser.lv1);
		this.Laser.lv2 = PlayerPrefs.GetInt ("Laserlv2",this.Laser.lv2);
		this.Laser.lv3 = PlayerPrefs.GetInt ("Laserlv3",this.Laser.lv3);
		
		this.Laser.upgradelv1 = PlayerPrefs.GetInt ("Laserupgradelv1",this.Laser.upgradelv1);
		this.Laser.upgradelv2 = PlayerPrefs.GetInt ("Laserupgradelv2",this.Laser.upgradelv2);
		this.Laser.upgradelv3 = PlayerPrefs.GetInt ("Laserupgradelv3",this.Laser.upgradelv3);
		
		this.Laser.Uplv1 = PlayerPrefs.GetInt ("LaserUplv1",this.Laser.Uplv1);
		this.Laser.Uplv2 = PlayerPrefs.GetInt ("LaserUplv2",this.Laser.Uplv2);
		this.Laser.Uplv3 = PlayerPrefs.GetInt ("LaserUplv3",this.Laser.Uplv3);
		

		//bomb----------------------------
		this.bomb.lv1 = PlayerPrefs.GetInt ("bomblv1",this.bomb.lv1);
		this.bomb.lv2 = PlayerPrefs.GetInt ("bomblv2",this.bomb.lv2);
		this.bomb.lv3 = PlayerPrefs.GetInt ("bomblv3",this.bomb.lv3);
		
		this.bomb.upgradelv1 = PlayerPrefs.GetInt ("bombupgradelv1",this.bomb.upgradelv1);
		this.bomb.upgradelv2 = PlayerPrefs.GetInt ("bombupgradelv2",this.bomb.upgradelv2);
		this.bomb.upgradelv3 = PlayerPrefs.GetInt ("bombupgradelv3",this.bomb.upgradelv3);
		
		this.bomb.Uplv1 = PlayerPrefs.GetInt ("bombUplv1",this.bomb.Uplv1);
		this.bomb.Uplv2 = PlayerPrefs.GetInt ("bombUplv2",this.bomb.Uplv2);
		this.bomb.Uplv3 = PlayerPrefs.GetInt ("bombUplv3",this.bomb.Uplv3);
		
		//smash----------------------------
		this.smash.lv1 = PlayerPrefs.GetInt ("smashlv1",this.smash.lv1);
		this.smash.lv2 = PlayerPrefs.GetInt ("smashlv2",this.smash.lv2);
		this.smash.lv3 = PlayerPrefs.GetInt ("smashlv3",this.smash.lv3);
		
		this.smash.upgradelv1 = PlayerPrefs.GetInt ("smashupgradelv1",this.smash.upgradelv1);
		this.smash.upgradelv2 = PlayerPrefs.GetInt ("smashupgradelv2",this.smash.upgradelv2);
		this.smash.upgradelv3 = PlayerPrefs.GetInt ("smashupgradelv3",this.smash.upgradelv3);
		
		this.smash.Uplv1 = PlayerPrefs.GetInt ("smashUplv1",this.smash.Uplv1);
		this.smash.Uplv2 = PlayerPrefs.GetInt ("smashUplv2",this.smash.Uplv2);
		this.smash.Uplv3 = PlayerPrefs.GetInt ("smashUplv3",this.smash.Uplv3);

		
		//----------------------------
		this.m_lv = PlayerPrefs.GetInt ("m1");
		this.l_lv = PlayerPrefs.GetInt ("m2");
		this.b_lv = PlayerPrefs.GetInt ("m3");
		this.s_lv = PlayerPrefs.GetInt ("m4");

		// price() has to run after the counters are loaded so that pricehp and the other prices
		// match the saved progress. GrowGun then shows the page selected by next.
		price();
		GrowGun();

		
		// poweron is cleared after the first GrowGun, so Update does not redraw the carousel until
		// Getpoweron sets it.
		poweron = 0 ;
	}

	void BuyCashOnline()
	{
	}

	void CoinDB()
	{
		// Each of these methods starts a store purchase for one product ID. Start queries the same
		// IDs, so a changed ID has to be changed in both places.
		GoogleIAB.purchaseProduct("com.velnebex.coinsdouble");
	}

	void fiveTCoin()
	{
		GoogleIAB.purchaseProduct("com.velnebex.5000coins");
	}
	
	void fivetyTCoin()
	{
		GoogleIAB.purchaseProduct("com.velnebex.50000coins");
	}
	
	void oneHunTCoin()
	{
		GoogleIAB.purchaseProduct("com.velnebex.100000coins");
	}
	
	void LifeGems()
	{
		GoogleIAB.purchaseProduct("com.velnebex.lifegem");
	}

	//15GEMS-------------------------------------	
	void fivteenGems()
	{
		GoogleIAB.purchaseProduct("com.velnebex.15gems");
	}
	
	//50GEMS------------------------------------
	void fivetyGems()
	{
		GoogleIAB.purchaseProduct("com.velnebex.50gems");
	}
	
	//100GEMS-------------------------------------
	void oneHunGems()
	{
		GoogleIAB.purchaseProduct("com.velnebex.100gems");
	}
	// -------------------------------------
	void GotCoinDB(int g)
	{	
		// This stores g rather than adding it, and saves it at once. Update treats the value 1 as
		// owned and greys out the coin doubler button.
		DBCoins = g;
		PlayerPrefs.SetInt("DBCoinss",DBCoins);
		Instantiate(Resources.Load("buy item"), GameObject.Find("Main Camera").transform.position, transform.rotation);
		print("x2");
	}

	void GotfiveTCoin(int g)
	{	
		// money is not saved here. agree(), which Update calls every frame, writes it under
		// "moneyStore" on the next frame.
		money += g;
		
		Instantiate(Resources.Load("buy item"), GameObject.Find("Main Camera").transform.position, transform.rotation);
		print("Got 5,000 coins");
	}
	
	void GotfivetyTCoin(int g)
	{	
		money += g;
		
		Instantiate(Resources.Load("buy item"), GameObject.Find("Main Camera").transform.position, transform.rotation);
		print("Got 50,000 coins");
	}
	
	void GotoneHunTCoin(int g)
	{	
		money += g;
		
		Instantiate(Resources.Load("buy item"), GameObject.Find("Main Camera").transform.position, transform.rotation);
		print("Got 100,000 coins");
	}
	
	void GotLifeGems(int g)
	{	
		// This stores g rather than adding it, and saves it under "Lifegem". Update treats the
		// value 1 as owned.
		LifegemStore = g;
		
		Instantiate(Resources.Load("buy item"), GameObject.Find("Main Camera").transform.position, transform.rotation);
		PlayerPrefs.SetInt("Lifegem",LifegemStore);
		print("unlockgemStores");
	}
	
	void GotfivteenGems(int g)
	{	
		// Gem is saved as "gemStore" by agree() on the next Update.
		Gem += g;
		
		Instantiate(Resources.Load("buy item"), GameObject.Find("Main Camera").transform.position, transform.rotation);
		print("Got 15 gems");
	}
	
	void GotfivetyGems(int g)
	{	
		Gem += g;
		
		Instantiate(Resources.Load("buy item"), GameObject.Find("Main Camera").transform.position, transform.rotation);
		print("Got 50 gems");
	}
	
	void GotoneHunGems(int g)
	{	
		Gem  += g;
		
		Instantiate(Resources.Load("buy item"), GameObject.Find("Main Camera").transform.position, transform.rotation);
		print("Got 100 gems");
	}

	void Start ()
	{
		// The popup starts hidden. queryInventory then asks the store about the eight product IDs
		// used by the purchase methods above.
		PopupInapp.SetActiveRecursively(false);
		string[] skus = new string[] 
		{
			"com.velnebex.coinsdouble",
			"com.velnebex.5000coins", 
			"com.velnebex.50000coins", 
			"com.velnebex.100000coins",
			"com.velnebex.lifegem", 
			"com.velnebex.15gems", 
			"com.velnebex.50gems", 
			"com.velnebex.100gems"
		};
		GoogleIAB.queryInventory( skus );
	}
	void _clickPower()
	{
		// The "panel open" flag that Update uses to decide whether the current page's tier buttons
		// are shown. _clickPowerClose clears it.
		clickPower = true;
		
	}
	void _clickPowerClose()
	{
		clickPower = false;
	}
	
	void closeWarnning()
	{
		// The warning object is toggled directly here and does not depend on warnning.
		warnningShow.SetActiveRecursively(false);
	} 
	void openWarnning()
	{
		warnningShow.SetActiveRecursively(true);
	}
	void Delpoweron()
	{
		// Delpoweron and Getpoweron switch Update's per-frame GrowGun call off and on.
		poweron = 0 ;
	}
	void Getpoweron()
	{
		poweron = 1 ;
	}
	// Update is called once per frame
	void Update ()
	{
		// Once either one-time product is owned, its button is greyed and its collider disabled.
		// Nothing in this class turns them back on.
		if(LifegemStore == 1)
		{
			gemL.spriteName = "cannotbuy2";
			gC.collider.enabled = false;
		}
		if(DBCoins == 1)
		{
			coinsL.spriteName = "cannotbuy2";
			cC.collider.enabled = false;
		}

		// Weapon models are redrawn and the full state is saved every frame, so any change a
		// purchase method makes is persisted within one frame.
		showWeapons();
		agree();
		if(poweron == 1)
		{
			GrowGun();
		}  
		// The unlock flags are reloaded from PlayerPrefs every frame, so a value written by a BuyX
		// method takes effect on the next frame.
		CanBuyMachine 	 =	PlayerPrefs.GetInt("CanBuyMachine");
		CanBuyLaser 	 = PlayerPrefs.GetInt("CanBuyLaser");
		CanBuyBomber 	 = PlayerPrefs.GetInt("CanBuyBomber");
		CanBuySmash 	 = PlayerPrefs.GetInt("CanBuySmash");

		// Current prices and balances are mirrored under separate keys every frame.
		PlayerPrefs.SetInt("hpprice",pricehp);
		PlayerPrefs.SetInt("arprice",priceAr);
		PlayerPrefs.SetInt("daprice",priceDa);
		PlayerPrefs.SetInt("spprice",priceSp);
		PlayerPrefs.SetInt("moneyGot",money);
		PlayerPrefs.SetInt("gemGot",Gem);

		// The fields are passed in as arguments, and each method picks the indicator element for
		// its stat value.
		itemphpPut(hp);
		itemparmorPut(armor);
		itempdamagePut(damage);
		itempspeedPut(speed);

		// Example: numberWeapon 2 sets both Lockup and Lockdown, and 3 sets only Lockup.
		if(numberWeapon <= 0)
		{

			Lockup = false;
			Lockdown = true;

		}
		else if(numberWeapon >= 3)
		{

			Lockdown = false;
			Lockup = true;
			
		}
		else
		{
			Lockup = true;
			Lockdown = true;
		}

		if(numberWeapon == 0)
		{
			this.choosemachine = true;
			this.chooselaser = false;
			this.choosebomb = false;
			this.choosesmash = false;
		}
		else if(numberWeapon == 1)
		{
			this.choosemachine = false;
			this.chooselaser = true;
			this.choosebomb = false;
			this.choosesmash = false;
		}
		else if(numberWeapon == 2)
		{
			this.choosemachine = false;
			this.chooselaser = false;
			this.choosebomb = true;
			this.choosesmash = false;
		}
		else
		{
			this.choosemachine = false;
			this.chooselaser = false;
			this.choosebomb = false;
			this.choosesmash = true;
		}
		

		
		// The machine page with its panel open. Bought tiers (Uplv) show their "upgraded" and Paid
		// objects and hide their price, and for tiers 2 and 3 the matching CoinGemDel icon is
		// hidden as well. The upgradelv flags decide which "can upgrade" objects appear. Example:
		// after BuyMachine, Uplv1 is 1 and upgradelv1 and upgradelv2 are 0, so buttonUped[0] and
		// Paid[0] show, buttonCanup[0], [12] and [1] are hidden, and buttonCanup[2] shows.
		if(clickPower && powerUp[0].active)
		{
			if(this.Machine.Uplv1 == 1)
			{
				this.buttonUped[0].SetActiveRecursively(true);
				this.MachineBT[0].collider.enabled = false;
				this.Paid[0].SetActiveRecursively(true);
				this._Price[0].SetActiveRecursively(false);
			}
			if(this.Machine.Uplv2 == 1)
			{
				CoinGemDel[0].SetActiveRecursively(false);
				this.buttonUped[1].SetActiveRecursively(true);
				this.MachineBT[1].collider.enabled = false;
				this.Paid[1].SetActiveRecursively(true);
				this._Price[1].SetActiveRecursively(false);
			}
			if(this.Machine.Uplv3 == 1)
			{
				CoinGemDel[1].SetActiveRecursively(false);
				this.buttonUped[2].SetActiveRecursively(true);
				this.MachineBT[2].collider.enabled = false;
				this.Paid[2].SetActiveRecursively(true);
				this._Price[2].SetActiveRecursively(false);
			}
			if(this.Machine.upgradelv1 == 1)
			{
				this.buttonCanup[0].SetActiveRecursively(true);
				this.buttonCanup[12].SetActiveRecursively(true);
			}
			else
			{
				this.buttonCanup[0].SetActiveRecursively(false);
				this.buttonCanup[12].SetActiveRecursively(false);
			}
			if(this.Machine.upgradelv2 == 1)
			{
				this.buttonCanup[1].SetActiveRecursively(true);
			}
			else
			{
				this.buttonCanup[1].SetActiveRecursively(false);
			}
			if(this.Machine.upgradelv3 == 1)
			{
				this.buttonCanup[2].SetActiveRecursively(true);
			}
			else
			{
				this.buttonCanup[2].SetActiveRecursively(false);
			}
		}
		else
		{
			// With the panel closed or another page showing, the machine tier objects are hidden.
			// The colliders of bought tiers remain disabled in both branches.
			if(this.Machine.Uplv1 == 1)
			{
				this.buttonUped[0].SetActiveRecursively(false);
				this.MachineBT[0].collider.enabled = false;
				this.Paid[0].SetActiveRecursively(false);
				this._Price[0].SetActiveRecursively(false);
			}
			if(this.Machine.Uplv2 == 1)
			{
				this.buttonUped[1].SetActiveRecursively(false);
				this.MachineBT[1].collider.enabled = false;
				this.Paid[1].SetActiveRecursively(false);
				this._Price[1].SetActiveRecursively(false);
			}
			if(this.Machine.Uplv3 == 1)
			{
				this.buttonUped[2].SetActiveRecursively(false);
				this.MachineBT[2].collider.enabled = false;
				this.Paid[2].SetActiveRecursively(false);
				this._Price[2].SetActiveRecursively(false);
			}
			if(this.Machine.upgradelv1 == 1)
			{
				this.buttonCanup[0].SetActiveRecursively(false);
				this.buttonCanup[12].SetActiveRecursively(false);
			}
			else
			{
			}
			if(this.Machine.upgradelv2 == 1)
			{
				this.buttonCanup[1].SetActiveRecursively(false);
			}
			else
			{
				this.buttonCanup[1].SetActiveRecursively(false);
			}
			if(this.Machine.upgradelv3 == 1)
			{
				this.buttonCanup[2].SetActiveRecursively(false);
			}
			else
			{
				this.buttonCanup[2].SetActiveRecursively(false);
			}
		}
		// The laser page, using tier indices 3-5, buttonCanup[13] and CoinGemDel[6] and [7]. In
		// the open branch, when upgradelv1 is not 1, buttonCanup[3] and [13] are left in whatever
		// state they already had.
		if(clickPower && powerUp[1].active)
		{
			if(this.Laser.Uplv1 == 1)
			{
				this.buttonUped[3].SetActiveRecursively(true);
				this.MachineBT[3].collider.enabled = false;
				this.Paid[3].SetActiveRecursively(true);
				this._Price[3].SetActiveRecursively(false);
			}
			if(this.Laser.Uplv2 == 1)
			{
				CoinGemDel[6].SetActiveRecursively(false);
				this.buttonUped[4].SetActiveRecursively(true);
				this.MachineBT[4].collider.enabled = false;
				this.Paid[4].SetActiveRecursively(true);
				this._Price[4].SetActiveRecursively(false);
			}
			if(this.Laser.Uplv3 == 1)
			{
				CoinGemDel[7].SetActiveRecursively(false);
				this.buttonUped[5].SetActiveRecursively(true);
				this.MachineBT[5].collider.enabled = false;
				this.Paid[5].SetActiveRecursively(true);
				this._Price[5].SetActiveRecursively(false);
			}
			if(this.Laser.upgradelv1 == 1)
			{
				this.buttonCanup[3].SetActiveRecursively(true);
				this.buttonCanup[13].SetActiveRecursively(true);
			}
			else
			{
			}
			if(this.Laser.upgradelv2 == 1)
			{
				this.buttonCanup[4].SetActiveRecursively(true);
			}
			else
			{
				this.buttonCanup[4].SetActiveRecursively(false);
			}
			if(this.Laser.upgradelv3 == 1)
			{
				this.buttonCanup[5].SetActiveRecursively(true);
			}
			else
			{
				this.buttonCanup[5].SetActiveRecursively(false);
			}
		}
		else
		{
			if(this.Laser.Uplv1 == 1)
			{
				this.buttonUped[3].SetActiveRecursively(false);
				// In the closed branch, the laser's extra buttonCanup[13] is also hidden when tier
				// 1 is bought.
				this.buttonCanup[13].SetActiveRecursively(false);
				this.MachineBT[3].collider.enabled = false;
				this.Paid[3].SetActiveRecursively(false);
				this._Price[3].SetActiveRecursively(false);
			}
			if(this.Laser.Uplv2 == 1)
			{
				this.buttonUped[4].SetActiveRecursively(false);
				this.MachineBT[4].collider.enabled = false;
				this.Paid[4].SetActiveRecursively(false);
				this._Price[4].SetActiveRecursively(false);
			}
			if(this.Laser.Uplv3 == 1)
			{
				this.buttonUped[5].SetActiveRecursively(false);
				this.MachineBT[5].collider.enabled = false;
				this.Paid[5].SetActiveRecursively(false);
				this._Price[5].SetActiveRecursively(false);
			}
			if(this.Laser.upgradelv1 == 1)
			{
				this.buttonCanup[3].SetActiveRecursively(false);
				this.buttonCanup[13].SetActiveRecursively(false);
			}
			else
			{
			}
			if(this.Laser.upgradelv2 == 1)
			{
				this.buttonCanup[4].SetActiveRecursively(false);
			}
			else
			{
				this.buttonCanup[4].SetActiveRecursively(false);
			}
			if(this.Laser.upgradelv3 == 1)
			{
				this.buttonCanup[5].SetActiveRecursively(false);
			}
			else
			{
				this.buttonCanup[5].SetActiveRecursively(false);
			}
		}

		
		// The bomb page, using tier indices 6-8, buttonCanup[14] and CoinGemDel[2] and [3]. The
		// layout matches the laser block.
		if(clickPower && powerUp[2].active)
		{
			if(this.bomb.Uplv1 == 1)
			{
				this.buttonUped[6].SetActiveRecursively(true);
				this.MachineBT[6].collider.enabled = false;
				this.Paid[6].SetActiveRecursively(true);
				this._Price[6].SetActiveRecursively(false);
			}
			if(this.bomb.Uplv2 == 1)
			{
				CoinGemDel[2].SetActiveRecursively(false);
				this.buttonUped[7].SetActiveRecursively(true);
				this.MachineBT[7].collider.enabled = false;
				this.Paid[7].SetActiveRecursively(true);
				this._Price[7].SetActiveRecursively(false);
			}
			if(this.bomb.Uplv3 == 1)
			{
				CoinGemDel[3].SetActiveRecursively(false);
				this.buttonUped[8].SetActiveRecursively(true);
				this.MachineBT[8].collider.enabled = false;
				this.Paid[8].SetActiveRecursively(true);
				this._Price[8].SetActiveRecursively(false);
			}
			if(this.bomb.upgradelv1 == 1)
			{
				this.buttonCanup[6].SetActiveRecursively(true);
				this.buttonCanup[14].SetActiveRecursively(true);
			}
			else
			{
			}
			if(this.bomb.upgradelv2 == 1)
			{
				this.buttonCanup[7].SetActiveRecursively(true);
			}
			else
			{
				this.buttonCanup[7].SetActiveRecursively(false);
			}
			if(this.bomb.upgradelv3 == 1)
			{
				this.buttonCanup[8].SetActiveRecursively(true);
			}
			else
			{
				this.buttonCanup[8].SetActiveRecursively(false);
			}
		}
		else
		{
			if(this.bomb.Uplv1 == 1)
			{
				this.buttonUped[6].SetActiveRecursively(false);
				this.MachineBT[6].collider.enabled = false;
				this.Paid[6].SetActiveRecursively(false);
				this._Price[6].SetActiveRecursively(false);
			}
			if(this.bomb.Uplv2 == 1)
			{
				this.buttonUped[7].SetActiveRecursively(false);
				this.MachineBT[7].collider.enabled = false;
				this.Paid[7].SetActiveRecursively(false);
				this._Price[7].SetActiveRecursively(false);
			}
			if(this.bomb.Uplv3 == 1)
			{
				this.buttonUped[8].SetActiveRecursively(false);
				this.MachineBT[8].collider.enabled = false;
				this.Paid[8].SetActiveRecursively(false);
				this._Price[8].SetActiveRecursively(false);
			}
			if(this.bomb.upgradelv1 == 1)
			{
				this.buttonCanup[6].SetActiveRecursively(false);
				this.buttonCanup[14].SetActiveRecursively(false);
			}
			else
			{
			}
			if(this.bomb.upgradelv2 == 1)
			{
				this.buttonCanup[7].SetActiveRecursively(false);
			}
			else
			{
				this.buttonCanup[7].SetActiveRecursively(false);
			}
			if(this.bomb.upgradelv3 == 1)
			{
				this.buttonCanup[8].SetActiveRecursively(false);
			}
			else
			{
				this.buttonCanup[8].SetActiveRecursively(false);
			}
		}
		// The smash page, using tier indices 9-11, buttonCanup[15] and CoinGemDel[4] and [5]. The
		// layout matches the laser block.
		if(clickPower && powerUp[3].active)
		{
			
			if(this.smash.Uplv1 == 1)
			{
				this.buttonUped[9].SetActiveRecursively(true);
				this.MachineBT[9].collider.enabled = false;
				this.Paid[9].SetActiveRecursively(true);
				this._Price[9].SetActiveRecursively(false);
			}
			if(this.smash.Uplv2 == 1)
			{
				CoinGemDel[4].SetActiveRecursively(false);
				this.buttonUped[10].SetActiveRecursively(true);
				this.MachineBT[10].collider.enabled = false;
				this.Paid[10].SetActiveRecursively(true);
				this._Price[10].SetActiveRecursively(false);
			}
			if(this.smash.Uplv3 == 1)
			{
				CoinGemDel[5].SetActiveRecursively(false);
				this.buttonUped[11].SetActiveRecursively(true);
				this.MachineBT[11].collider.enabled = false;
				this.Paid[11].SetActiveRecursively(true);
				this._Price[11].SetActiveRecursively(false);
			}

			if(this.smash.upgradelv1 == 1)
			{
				this.buttonCanup[9].SetActiveRecursively(true);
				this.buttonCanup[15].SetActiveRecursively(true);
			}
			else
			{
			}
			if(this.smash.upgradelv2 == 1)
			{
				this.buttonCanup[10].SetActiveRecursively(true);
			}
			else
			{
				this.buttonCanup[10].SetActiveRecursively(false);
			}
			if(this.smash.upgradelv3 == 1)
			{
				this.buttonCanup[11].SetActiveRecursively(true);
			}
			else
			{
				this.buttonCanup[11].SetActiveRecursively(false);
			}
		}
		else
		{
			if(this.smash.Uplv1 == 1)
			{
				this.buttonUped[9].SetActiveRecursively(false);
				this.MachineBT[9].collider.enabled = false;
				this.Paid[9].SetActiveRecursively(false);
				this._Price[9].SetActiveRecursively(false);
			}
			if(this.smash.Uplv2 == 1)
			{
				this.buttonUped[10].SetActiveRecursively(false);
				this.MachineBT[10].collider.enabled = false;
				this.Paid[10].SetActiveRecursively(false);
				this._Price[10].SetActiveRecursively(false);
			}
			if(this.smash.Uplv3 == 1)
			{
				this.buttonUped[11].SetActiveRecursively(false);
				this.MachineBT[11].collider.enabled = false;
				this.Paid[11].SetActiveRecursively(false);
				this._Price[11].SetActiveRecursively(false);
			}
			if(this.smash.upgradelv1 == 1)
			{
				this.buttonCanup[9].SetActiveRecursively(false);
				this.buttonCanup[15].SetActiveRecursively(false);
			}
			else
			{
			}
			if(this.smash.upgradelv2 == 1)
			{
				this.buttonCanup[10].SetActiveRecursively(false);
			}
			else
			{
				this.buttonCanup[10].SetActiveRecursively(false);
			}
			if(this.smash.upgradelv3 == 1)
			{
				this.buttonCanup[11].SetActiveRecursively(false);
			}
			else
			{
				this.buttonCanup[11].SetActiveRecursively(false);
			}
		}
	}

	/// <summary>
	/// Closes the in-app popup that Coins and Gems open, unblocks purchases and re-enables the main
	/// buttons.
	/// </summary>
	void cancleBuy()
	{
		
		PopupInapp.SetActiveRecursively(false);
		dontClick = false;
		
		for (int i= 0; i< ButtonMainOff.Length; i++)
		{
			ButtonMainOff[i].collider.enabled = true ;
		}
		warnning = false;
	}
	
	/// <summary>
	/// Opens the in-app popup in coin mode. It hides PopupNONET, blocks purchases through dontClick
	/// and disables the main buttons, then calls clCoins on the Inapp component, which must be on
	/// the same GameObject.
	/// </summary>
	void Coins()
	{
		PopupInapp.SetActiveRecursively(true);
		PopupNONET.SetActiveRecursively(false);
		warnning = false;
		dontClick = true;
		
		for (int i= 0; i< ButtonMainOff.Length; i++)
		{
			ButtonMainOff[i].collider.enabled = false ;
		}
		gameObject.GetComponent<Inapp>().clCoins();
	}
	/// <summary>
	/// Dismisses PopupNONET and unblocks purchases and the main buttons.
	/// </summary>
	void OK()
	{
		dontClick = false;
		PopupNONET.SetActiveRecursively(false);
		for (int i= 0; i< ButtonMainOff.Length; i++)
		{
			ButtonMainOff[i].collider.enabled = true ;
		}
	}
	/// <summary>
	/// The gem counterpart of Coins; it ends by calling clGems on the same Inapp component.
	/// </summary>
	void Gems()
	{
		PopupInapp.SetActiveRecursively(true);
		PopupNONET.SetActiveRecursively(false);
		warnning = false;
		dontClick = true;
		
		for (int i= 0; i< ButtonMainOff.Length; i++)
		{
			ButtonMainOff[i].collider.enabled = false ;
		}
		gameObject.GetComponent<Inapp>().clGems();
	}
	
	/// <summary>
	/// Dismisses the NoMoney panel. It re-enables the main buttons and clears warnning, so OnGUI
	/// hides the panel on its next call.
	/// </summary>
	void backOnmoney()
	{
		OnUnlock();
		warnning = false;
		dontClick = false;
	}
	
	/// <summary>
	/// Goes from the NoMoney panel straight to the coin store. Coins() repeats these three steps
	/// and also hides PopupNONET.
	/// </summary>
	void buyOnmoney()
	{
		PopupInapp.SetActiveRecursively(true);
		warnning = false;
		dontClick = true;
		Coins();
	}
	
	/// <summary>
	/// Runs on every GUI event, which can happen several times per frame. It refreshes the one-time
	/// product flags from PlayerPrefs and shows or hides NoMoney according to warnning. While the
	/// warning is up it keeps the main buttons disabled and clears dontClick.
	/// </summary>
	void OnGUI()
	{
		LifegemStore = PlayerPrefs.GetInt("Lifegem");
		DBCoins      = PlayerPrefs.GetInt("DBCoinss");

		if(warnning == true) 
		{ 
			dontClick = false;
			for (int i= 0; i< ButtonMainOff.Length; i++)
			{
				ButtonMainOff[i].collider.enabled = false ;
			}
			NoMoney.SetActiveRecursively(true);
		}
		else
		{
			NoMoney.SetActiveRecursively(false);
		}
	}
	
	void OnUnlock()
	{
		for (int i= 0; i< ButtonMainOff.Length; i++)
		{
			ButtonMainOff[i].collider.enabled = true ;
		}
	}
	/// <summary>
	/// The first coin tier of the machine gun. It needs the gem unlock (CanBuyMachine == 1) and
	/// 4000 coins, then moves the model to level 2, opens tier 2, marks tier 1 bought and saves
	/// "Weaponnumber" as 1. Example: with 5000 coins the player is left with 1000.
	/// </summary>
	void upMachine1()
	{
		if(dontClick == false && CanBuyMachine == 1)
		{
			if(money < 4000)
			{
			warnning = true;
			}
			else
			{
				Buy_Machine(2);
				this.Machine.lv2 = 1;
				this.Machine.lv1 = 1;
				this.Machine.lv3 = 0;
				this.Machine.Uplv1 = 1 ;
				this.Machine.upgradelv2 = 0;
				PlayerPrefs.SetInt("Weaponnumber",1);
				money -= 4000;
				weaponMachine = 1;
				print("sound");  
				Instantiate(Resources.Load("buy item"), GameObject.Find("Main Camera").transform.position, transform.rotation);
			}
			
		}
	}
	
	/// <summary>
	/// The second machine tier. It needs lv2 and 12000 coins, moves the model to level 3, opens
	/// tier 3 and saves "treeway" as 2.
	/// </summary>
	void upMachine2()
	{
		if(dontClick == false && this.Machine.lv2 == 1)
		{
			
			if(money < 12000)
			{
				warnning = true;
			}
			else
			{
				Buy_Machine(3);
				this.Machine.lv1 = 0;
				this.Machine.lv3 = 1;
				this.Machine.lv2 = 0;
				this.Machine.Uplv2 = 1 ;
				this.Machine.upgradelv3 = 0;
				money -= 12000;
				weaponMachine = 2;
				PlayerPrefs.SetInt("treeway",2);
				PlayerPrefs.SetInt("Weaponnumber",1);
				print("sound");  
				Instantiate(Resources.Load("buy item"), GameObject.Find("Main Camera").transform.position, transform.rotation);
			}

		}
	}
	/// <summary>
	/// The final machine tier, paid with 15 gems. It clears all three lv flags, so no further tier
	/// can be bought from this chain, and sets the model to level 4.
	/// </summary>
	void upMachine3()
	{
		if(dontClick == false && this.Machine.lv3 == 1)
		{
			if(Gem < 15)
			{
				warnning = true;
			}
			else
			{
				Buy_Machine(4);
				this.Machine.lv1 = 0;
				this.Machine.lv2 = 0;
				this.Machine.lv3 = 0;
				this.Machine.Uplv3 = 1 ;
				Gem -= 15;
				weaponMachine = 3;
				PlayerPrefs.SetInt("treeway",3);
				PlayerPrefs.SetInt("Weaponnumber",1);
				print("sound");  
				Instantiate(Resources.Load("buy item"), GameObject.Find("Main Camera").transform.position, transform.rotation);
			}

			
		}
	}
	/// <summary>
	/// The first laser coin tier, costing 9000 coins once CanBuyLaser is 1. It sets l_lv to 2 and
	/// opens tier 2.
	/// </summary>
	void upLaser1()
	{
		
		if(dontClick == false && CanBuyLaser == 1)
		{
			
			if(money < 9000)
			{
				warnning = true;
			}
			else
			{
				Buy_Laser(2);
				
				this.Laser.lv2 = 1;
				this.Laser.lv1 = 0;
				this.Laser.lv3 = 0;
				this.Laser.Uplv1 = 1 ;
				this.Laser.upgradelv2 = 0;
				money -= 9000;
				weaponLaser = 1;
				PlayerPrefs.SetInt("Weaponnumber",2);
				print("sound");  
				Instantiate(Resources.Load("buy item"), GameObject.Find("Main Camera").transform.position, transform.rotation);
			}
			
		}
	}
	/// <summary>
	/// The second laser tier, costing 65000 coins. It saves "laserlv" as 2 and moves the model to
	/// level 3.
	/// </summary>
	void upLaser2()
	{
		if(dontClick == false && this.Laser.lv2 == 1)
		{
			if(money < 65000)
			{
				warnning = true;
			}
			else
			{
				PlayerPrefs.SetInt("laserlv",2);
				PlayerPrefs.SetInt("Weaponnumber",2);
				Buy_Laser(3);
				
				this.Laser.lv1 = 0;
				this.Laser.lv3 = 1;
				this.Laser.lv2 = 0;
				this.Laser.Uplv2 = 1 ;
				this.Laser.upgradelv3 = 0;
				money -= 65000;
				weaponLaser = 2;
				print("sound");  
				Instantiate(Resources.Load("buy item"), GameObject.Find("Main Camera").transform.position, transform.rotation);
			}
			
			
		}
	}
	/// <summary>
	/// The final laser tier, costing 45 gems. It clears every lv flag and sets l_lv to 4.
	/// </summary>
	void upLaser3()
	{
		if(dontClick == false && this.Laser.lv3 == 1)
		{
			
			if(Gem < 45)
			{
				warnning = true;
			}
			else
			{
				PlayerPrefs.SetInt("laserlv",3);
				PlayerPrefs.SetInt("Weaponnumber",2);
				Buy_Laser(4);

				this.Laser.lv1 = 0;
				this.Laser.lv2 = 0;
				this.Laser.lv3 = 0;
				this.Laser.Uplv3 = 1 ;
				Gem -= 45;
				weaponLaser = 3;
				print("sound");  
				Instantiate(Resources.Load("buy item"), GameObject.Find("Main Camera").transform.position, transform.rotation);
			}
		}
	}
	/// <summary>
	/// The first bomb coin tier, costing 16000 coins once CanBuyBomber is 1. It sets b_lv to 2.
	/// </summary>
	void upBomb1()
	{
		
		if(dontClick == false && CanBuyBomber == 1)
		{
			
			if(money < 16000)
			{
				warnning = true;
			}
			else
			{
				PlayerPrefs.SetInt("Weaponnumber",3);
				Buy_Bomb(2);
				
				this.bomb.lv2 = 1;
				this.bomb.lv1 = 0;
				this.bomb.lv3 = 0;
				this.bomb.Uplv1 = 1 ;
				this.bomb.upgradelv2 = 0;
				money -= 16000;
				weaponBomb = 1;
				print("sound");  
				Instantiate(Resources.Load("buy item"), GameObject.Find("Main Camera").transform.position, transform.rotation);
			}
			
		}
	}
	/// <summary>
	/// The second bomb tier, costing 30000 coins. It saves "bomblv" as 2 and sets b_lv to 3.
	/// </summary>
	void upBomb2()
	{
		if(dontClick == false && this.bomb.lv2 == 1)
		{
			if(money < 30000)
			{
				warnning = true;
			}
			else
			{
				PlayerPrefs.SetInt("bomblv",2);
				PlayerPrefs.SetInt("Weaponnumber",3);
				Buy_Bomb(3);
				
				this.bomb.lv1 = 0;
				this.bomb.lv3 = 1;
				this.bomb.lv2 = 0;
				this.bomb.Uplv2 = 1 ;
				this.bomb.upgradelv3 = 0;
				money -= 30000;
				weaponBomb = 2;
				print("sound");  
				Instantiate(Resources.Load("buy item"), GameObject.Find("Main Camera").transform.position, transform.rotation);
			}
			
		}
	}
	/// <summary>
	/// The final bomb tier, costing 25 gems. It clears every lv flag and sets b_lv to 4.
	/// </summary>
	void upBomb3()
	{
		if(dontClick == false && this.bomb.lv3 == 1)
		{
			if(Gem < 25)
			{
				warnning = true;
			}
			else
			{
				PlayerPrefs.SetInt("bomblv",3);
				PlayerPrefs.SetInt("Weaponnumber",3);
				Buy_Bomb(4);
				
				this.bomb.lv1 = 0;
				this.bomb.lv2 = 0;
				this.bomb.lv3 = 0;
				this.bomb.Uplv3 = 1 ;
				Gem -= 25;
				weaponBomb = 3;
				print("sound");  
				Instantiate(Resources.Load("buy item"), GameObject.Find("Main Camera").transform.position, transform.rotation);
			}
			
		}
	}
	
	/// <summary>
	/// The first smash coin tier, costing 30000 coins once CanBuySmash is 1. It sets s_lv to 2.
	/// </summary>
	void upSmash1()
	{
		
		if(dontClick == false && CanBuySmash == 1)
		{
			
			if(money < 30000)
			{
				warnning = true;
			}
			else
			{
				PlayerPrefs.SetInt("Weaponnumber",4);
				Buy_Smash(2);
				
				
				this.smash.lv2 = 1;
				this.smash.lv1 = 0;
				this.smash.lv3 = 0;
				this.smash.Uplv1 = 1 ;
				this.smash.upgradelv2 = 0;
				money -= 30000;
				weaponSmash = 1;
				print("sound");  
				Instantiate(Resources.Load("buy item"), GameObject.Find("Main Camera").transform.position, transform.rotation);
			}
			
		}
	}
	/// <summary>
	/// The second smash tier, costing 45000 coins. It saves "smashlv" as 2 and sets s_lv to 3.
	/// </summary>
	void upSmash2()
	{
		if(dontClick == false && this.smash.lv2 == 1)
		{
			if(money < 45000)
			{
				warnning = true;
			}
			else
			{
				PlayerPrefs.SetInt("smashlv",2);
				PlayerPrefs.SetInt("Weaponnumber",4);
				Buy_Smash(3);
				
				this.smash.lv1 = 0;
				this.smash.lv3 = 1;
				this.smash.lv2 = 0;
				this.smash.Uplv2 = 1 ;
				this.smash.upgradelv3 = 0;
				money -= 45000;
				weaponSmash = 2;
				print("sound");  
				Instantiate(Resources.Load("buy item"), GameObject.Find("Main Camera").transform.position, transform.rotation);
			}
			
		}
	}
	/// <summary>
	/// The final smash tier, costing 35 gems. It clears every lv flag and sets s_lv to 4.
	/// </summary>
	void upSmash3()
	{
		if(dontClick == false && this.smash.lv3 == 1)
		{
			if(Gem < 35)
			{
				warnning = true;
			}
			else
			{
				PlayerPrefs.SetInt("smashlv",3);
				PlayerPrefs.SetInt("Weaponnumber",4);
				Buy_Smash(4);
				
				this.smash.lv1 = 0;
				this.smash.lv2 = 0;
				this.smash.lv3 = 0;
				this.smash.Uplv3 = 1 ;
				Gem -= 35;
				weaponSmash = 3;
				print("sound");  
				Instantiate(Resources.Load("buy item"), GameObject.Find("Main Camera").transform.position, transform.rotation);
			}
			
		}
	}
	/// <summary>
	/// Shows the powerUp page for next and sets the arrows: Lchoose is hidden on page 0 and Rchoose
	/// on page 3. The pages follow the order machine, bomb, smash, laser. A next outside 0 to 3
	/// matches no branch and changes nothing.
	/// </summary>
	void GrowGun()
	{
		if(next == 0)
		{
			Lchoose.SetActiveRecursively(false);
			powerUp[0].SetActiveRecursively(true);
			powerUp[1].SetActiveRecursively(false);
			powerUp[2].SetActiveRecursively(false);
			powerUp[3].SetActiveRecursively(false);
			Rchoose.SetActiveRecursively(true);
		}
		
		
		if(next == 1)
		{
			powerUp[0].SetActiveRecursively(false);
			powerUp[1].SetActiveRecursively(false);
			powerUp[2].SetActiveRecursively(true);
			powerUp[3].SetActiveRecursively(false);
			Lchoose.SetActiveRecursively(true);
			Rchoose.SetActiveRecursively(true);
		}
		if(next == 2)
		{
			powerUp[0].SetActiveRecursively(false);
			powerUp[1].SetActiveRecursively(false);
			powerUp[2].SetActiveRecursively(false);
			powerUp[3].SetActiveRecursively(true);
			Lchoose.SetActiveRecursively(true);
			Rchoose.SetActiveRecursively(true);
		}
		if(next == 3)
		{
			powerUp[0].SetActiveRecursively(false);
			powerUp[1].SetActiveRecursively(true);
			powerUp[2].SetActiveRecursively(false);
			powerUp[3].SetActiveRecursively(false);
			Lchoose.SetActiveRecursively(true);
			Rchoose.SetActiveRecursively(false);
		}

	}
	/// <summary>
	/// Moves one page to the right, stopping at 3. It only changes next; GrowGun redraws the page
	/// when poweron is 1.
	/// </summary>
	void slideR()
	{

		if(next <= 2)
		{
			next = next + 1;
		}
	}
	
	/// <summary>
	/// Moves one page to the left, stopping at 0.
	/// </summary>
	void slideL()
	{
		if(next >= 1)
		{
			next = next - 1;
		}
	}
	/// <summary>
	/// The gem unlock of the machine gun, costing 10 gems and allowed while CanBuyMachine is not 1.
	/// On success, Buy_Machine(1) followed by Buy_Machine(2) leaves m_lv at 2, tier 1 is marked
	/// bought and tier 2 opened, and CanBuyMachine is saved at once. When gems are short it also
	/// sets lv1 and the three upgradelv flags back to 1, besides raising the warning.
	/// </summary>
	void BuyMachine()
	{
		if(dontClick == false && CanBuyMachine != 1)
		{
			if(Gem < 10)
			{
				warnning = true;
				this.Machine.lv1 = 1;
				this.Machine.upgradelv1 = 1 ;
				this.Machine.upgradelv2 = 1 ;
				this.Machine.upgradelv3 = 1 ;
			}
			else
			{
				Buy_Machine(1);
				Buy_Machine(2);
				this.Machine.lv2 = 1;
				this.Machine.lv1 = 1;
				this.Machine.lv3 = 0;
				this.Machine.Uplv1 = 1 ;
				this.Machine.upgradelv2 = 0;
				weaponMachine = 1;
				
				
				Gem -= 10;
				CanBuyMachine = 1;
				this.Machine.upgradelv1 = 0;
				PlayerPrefs.SetInt("treeway",1);
				PlayerPrefs.SetInt("Weaponnumber",1);
				PlayerPrefs.SetInt("CanBuyMachine",CanBuyMachine);
				print("sound");  
				Instantiate(Resources.Load("buy item"), GameObject.Find("Main Camera").transform.position, transform.rotation);
			}

		}
	}
	/// <summary>
	/// The gem unlock of the laser, costing 40 gems. Buy_Laser(2) runs before Buy_Laser(1), so l_lv
	/// ends at 1. The tier flags change as in the machine unlock, and "laserlv" is saved as 1.
	/// </summary>
	void BuyLaser()
	{
		if(dontClick == false && CanBuyLaser != 1)
		{
			if(Gem < 40)
			{
				warnning = true;
			}
			else
			{
				Buy_Laser(2);
				
				this.Laser.lv2 = 1;
				this.Laser.lv1 = 0;
				this.Laser.lv3 = 0;
				this.Laser.Uplv1 = 1 ;
				this.Laser.upgradelv2 = 0;
				weaponLaser = 1;
				Buy_Laser(1);
				
				
				Gem -= 40;
				CanBuyLaser = 1;
				this.Laser.upgradelv1 = 0;
				PlayerPrefs.SetInt("laserlv",1);
				PlayerPrefs.SetInt("Weaponnumber",2);
				PlayerPrefs.SetInt("CanBuyLaser",CanBuyLaser);
				print("sound");  
				Instantiate(Resources.Load("buy item"), GameObject.Find("Main Camera").transform.position, transform.rotation);
			}
			
		}
	}

	/// <summary>
	/// The gem unlock of the bomber, costing 20 gems. Buy_Bomb(1) runs last, so b_lv ends at 1, and
	/// "bomblv" is saved as 1.
	/// </summary>
	void BuyBomber()
	{
		if(dontClick == false && CanBuyBomber != 1)
		{
			if(Gem < 20)
			{
				warnning = true;
			}
			else
			{
				Buy_Bomb(2);
				
				this.bomb.lv2 = 1;
				this.bomb.lv1 = 0;
				this.bomb.lv3 = 0;
				this.bomb.Uplv1 = 1 ;
				this.bomb.upgradelv2 = 0;
				weaponBomb = 1;
				Buy_Bomb(1);
				
				
				Gem -= 20;
				CanBuyBomber = 1;
				this.bomb.upgradelv1 = 0;
				PlayerPrefs.SetInt("bomblv",1);
				PlayerPrefs.SetInt("Weaponnumber",3);
				PlayerPrefs.SetInt("CanBuyBomber",CanBuyBomber);
				print("sound");  
				Instantiate(Resources.Load("buy item"), GameObject.Find("Main Camera").transform.position, transform.rotation);
			}
		}
	}
	
	/// <summary>
	/// The gem unlock of smash, costing 30 gems. Buy_Smash(1) runs last, so s_lv ends at 1, and
	/// "smashlv" is saved as 1.
	/// </summary>
	void BuySmash()
	{
		if(dontClick == false && CanBuySmash != 1)
		{
			if(Gem < 30)
			{
				warnning = true;
			}
			else
			{
				Buy_Smash(2);
				
				
				this.smash.lv2 = 1;
				this.smash.lv1 = 0;
				this.smash.lv3 = 0;
				this.smash.Uplv1 = 1 ;
				this.smash.upgradelv2 = 0;
				weaponSmash = 1;
				Buy_Smash(1);
				

				Gem -= 30;
				CanBuySmash = 1;
				this.smash.upgradelv1 = 0;
				PlayerPrefs.SetInt("smashlv",1);
				PlayerPrefs.SetInt("Weaponnumber",4);
				PlayerPrefs.SetInt("CanBuySmash",CanBuySmash);
				print("sound");  
				Instantiate(Resources.Load("buy item"), GameObject.Find("Main Camera").transform.position, transform.rotation);
			}
			
		}
	}
	/// <summary>
	/// Each consumable has a stock cap and a coin price: small bombs 3 at 400, health 5 at 1200,
	/// shield 3 at 950 and nuke 2 at 800. At the cap the method does nothing and raises no warning.
	/// Each purchase saves its count at once.
	/// </summary>
	void BuyBomb()
	{
		if(dontClick == false && smallbomb < 3)
		{
			if(money < 400)
			{
				warnning = true;
			}
			else
			{
				smallbomb++;
				money -= 400;
				print("sound");  
				Instantiate(Resources.Load("buy item"), GameObject.Find("Main Camera").transform.position, transform.rotation);
				PlayerPrefs.SetInt("valuesmallbomb",smallbomb);
			}

		}
	}
	void BuyHealth()
	{
		if(dontClick == false && smallHealth < 5)
		{
			if(money < 1200)
			{
				warnning = true;
			}
			else
			{
				smallHealth++;
				money -= 1200;
				print("sound");  
				Instantiate(Resources.Load("buy item"), GameObject.Find("Main Camera").transform.position, transform.rotation);
				PlayerPrefs.SetInt("valuesmallHealth",smallHealth);
			}
			
		}
	}
	void BuyShield()
	{
		if(dontClick == false && Shield < 3)
		{
			if(money < 950)
			{
				warnning = true;
			}
			else
			{
				Shield++;
				money -= 950;
				print("sound");  
				Instantiate(Resources.Load("buy item"), GameObject.Find("Main Camera").transform.position, transform.rotation);
				PlayerPrefs.SetInt("valueShield",Shield);
			}
			
		}
	}
	void BuyNuke()
	{
		if(dontClick == false && Nuke < 2)
		{
			if(money < 800)
			{
				warnning = true;
			}
			else
			{
				Nuke++;
				money -= 800;
				print("sound");  
				Instantiate(Resources.Load("buy item"), GameObject.Find("Main Camera").transform.position, transform.rotation);
				PlayerPrefs.SetInt("valueNuke",Nuke);
			}
			
		}
	}
	
	/// <summary>
	/// Buys one hp step for pricehp coins while hp is below 29. The step depends on the current
	/// value, giving the ladder 0, 2, 4, 6, 9, 12, 15, 19, 23, 29. That is nine purchases costing
	/// 200, 400, 700, 1300, 2600, 5200, 11400, 25000 and 55000 as priceHpUp runs from 0 to 8.
	/// price() is run again so the next cost is ready.
	/// </summary>
	void UpHp()
	{
		
		if(dontClick == false && hp < 29)
		{
			
			if(hp < 29)
			{
				if(money >= pricehp)
				{
					if(hp <= 4)
					{
						hp += 2;	
					}
					else if(hp >= 6 && hp <= 12)
					{
						hp += 3;	
					}
					
					else if(hp >= 15 && hp <= 19)
					{
						hp += 4;	
					}
					else if(hp == 23)
					{
						hp += 6;	
					}
					
					money -= pricehp;
					priceHpUp ++;
					price();
					
					PlayerPrefs.SetFloat("hpstore",hp);
					Instantiate(Resources.Load("buy item"), GameObject.Find("Main Camera").transform.position, transform.rotation);
				}
				else
				{
					warnning = true;
				}
			}
		}
		else
		{
		}
	}
	
	/// <summary>
	/// Armor ladder: 0, 1, 2, 3, 5, 7, 9, 12, 15, 19, 24. That is ten purchases, starting at 300
	/// coins and ending at 183000 when priceArmorUp is 9; armor 24 ends the purchases.
	/// </summary>
	void UpArmor()
	{
		if(dontClick == false && armor < 24)
		{
			
			if(armor < 24)
			{
				if(money >= priceAr)
				{
					if(armor < 3)
					{
						armor ++;	
					}
					else if(armor >= 3 && armor < 9)
					{
						armor += 2;	
					}
					
					else if(armor >= 9 && armor < 15)
					{
						armor += 3;	
					}
					else if(armor >= 15 && armor < 19)
					{
						armor += 4;	
					}
					else if(armor == 19)
					{
						armor += 5;	
					}
					
					money -= priceAr;
					priceArmorUp++;
					price();
					
					PlayerPrefs.SetFloat("armorstore",armor);
					Instantiate(Resources.Load("buy item"), GameObject.Find("Main Camera").transform.position, transform.rotation);
				}
				else
				{
					warnning = true;
				}
			}
		}
		else
		{
		}
	}
	
	/// <summary>
	/// Damage ladder: 0, 1, 2, 3, 4, 6, 8, 10, 13, 16, 20. That is ten purchases costing 500 up to
	/// 300000. Once damage reaches 20, itempdamagePut writes "speednormalGun" every frame.
	/// </summary>
	void UpDamage()
	{
		if(dontClick == false && damage < 20)
		{
			if(damage < 20)
			{
				if(money >= priceDa)
				{
					if(damage <= 3)
					{
						damage ++;	
					}
					else if(damage >= 4 && damage < 10)
					{
						damage += 2;	
					}
					
					else if(damage >= 10 && damage <= 13)
					{
						damage += 3;	
					}
					else if(damage >= 16)
					{
						damage += 4;	
					}
					
					money -= priceDa;
					priceDamageUp++;
					price();
					
					PlayerPrefs.SetFloat("damagestore",damage);
					Instantiate(Resources.Load("buy item"), GameObject.Find("Main Camera").transform.position, transform.rotation);

				}
				else
				{
					warnning = true;
				}
			}
		}
		else
		{
		}
	}
	
	/// <summary>
	/// Speed rises by one per purchase up to 3, costing 2500, 5000 and then 7500. Unlike the other
	/// stats, no purchase effect is spawned.
	/// </summary>
	void UpSpeed()
	{
		if(dontClick == false && speed < 3)
		{
			
			if(speed < 3)
			{
				if(money >= priceSp)
				{
					
					speed ++;
					money -= priceSp;
					priceSpeedUp++;
					price();
					
					
					PlayerPrefs.SetFloat("speedstore",speed);
				}
				else
				{
					warnning = true;
				}

			}
		}
		else
		{
		}
	}
	
	/// <summary>
	/// Restores every field to a fresh-save state, including the starting prices, then deletes all
	/// PlayerPrefs keys, not only the ones this class uses. agree() in the next Update writes the
	/// fresh values back. Unity also calls a method named Reset in the editor when the component is
	/// added or reset from its menu.
	/// </summary>
	void Reset()
	{
		this.Machine.lv1 = 1;
		this.Machine.lv2 = 0;
		this.Machine.lv3 = 0;
		this.Machine.upgradelv1 = 1 ;
		this.Machine.upgradelv2 = 1 ;
		this.Machine.upgradelv3 = 1 ;
		
		this.Machine.Uplv1 = 0;
		this.Machine.Uplv2 = 0;
		this.Machine.Uplv3 = 0;
		
		//laser----------------------------
		this.Laser.lv1 = 1;
		this.Laser.lv2 = 0;
		this.Laser.lv3 = 0;
		this.Laser.upgradelv1 = 1 ;
		this.Laser.upgradelv2 = 1 ;
		this.Laser.upgradelv3 = 1 ;
		
		
		this.Laser.Uplv1 = 0;
		this.Laser.Uplv2 = 0 ;
		this.Laser.Uplv3 = 0 ;
		
		//bomb----------------------------
		this.bomb.lv1 = 1;
		this.bomb.lv2 = 0;
		this.bomb.lv3 = 0;
		this.bomb.upgradelv1 = 1 ;
		this.bomb.upgradelv2 = 1 ;
		this.bomb.upgradelv3 = 1 ;
		
		
		this.bomb.Uplv1 = 0;
		this.bomb.Uplv2 = 0;
		this.bomb.Uplv3 = 0;
		
		//smash----------------------------
		this.smash.lv1 = 1;
		this.smash.lv2 = 0;
		this.smash.lv3 = 0;
		this.smash.upgradelv1 = 1 ;
		this.smash.upgradelv2 = 1 ;
		this.smash.upgradelv3 = 1 ;
		
		this.smash.Uplv1 = 0;
		this.smash.Uplv2 = 0;
		this.smash.Uplv3 = 0;
		
		this.hp = 0;
		this.armor = 0;
		this.speed = 0;
		this.damage = 0;
		this.money = 0;
		
		priceHpUp = 0;
		priceArmorUp = 0 ;
		priceDamageUp = 0 ;
		priceSpeedUp = 0;
		
		pricehp = 200;
		priceAr = 300 ;
		priceDa = 500 ;
		priceSp = 2500 ;
		
		Nuke = 0;
		smallbomb = 0 ;
		Shield = 0 ;
		smallHealth = 0 ;
		

		
		this.CanBuyMachine = 0;
		this.CanBuyLaser = 0 ;
		this.CanBuyBomber = 0 ;
		this.CanBuySmash = 0 ;
		this.weaponMachine = 0;
		this.weaponLaser = 0;
		this.weaponBomb = 0;
		this.weaponSmash = 0;
		this.m_lv = 0;
		this.l_lv = 0;
		this.b_lv = 0;
		this.s_lv = 0;
		Gem = 0;
		PlayerPrefs.DeleteAll();
		
	}
	/// <summary>
	/// Writes every persisted field under the same keys that Awake reads. Update calls it every
	/// frame, and back and backMenu call it once more before changing scene.
	/// </summary>
	void agree()
	{
		PlayerPrefs.SetInt ("gemStore",Gem);
		PlayerPrefs.SetInt ("moneyStore",money);
		
		
		PlayerPrefs.SetInt("PriceHp", priceHpUp);
		PlayerPrefs.SetInt("PriceArmor", priceArmorUp);
		PlayerPrefs.SetInt("PriceDamage", priceDamageUp);
		PlayerPrefs.SetInt("PriceSpeed", priceSpeedUp);
		
		
		PlayerPrefs.SetInt("LvMachine", weaponMachine);
		PlayerPrefs.SetInt("LvLaser", weaponLaser);
		PlayerPrefs.SetInt("LvBomb", weaponBomb);
		PlayerPrefs.SetInt("LvSmash", weaponSmash);
		
		//machinegun----------------------------
		PlayerPrefs.SetInt ("Machinelv1",this.Machine.lv1);
		PlayerPrefs.SetInt ("Machinelv2",this.Machine.lv2);
		PlayerPrefs.SetInt ("Machinelv3",this.Machine.lv3);
		
		PlayerPrefs.SetInt ("Machineupgradelv1",this.Machine.upgradelv1);
		PlayerPrefs.SetInt ("Machineupgradelv2",this.Machine.upgradelv2);
		PlayerPrefs.SetInt ("Machineupgradelv3",this.Machine.upgradelv3);
		
		PlayerPrefs.SetInt ("MachineUplv1",this.Machine.Uplv1);
		PlayerPrefs.SetInt ("MachineUplv2",this.Machine.Uplv2);
		PlayerPrefs.SetInt ("MachineUplv3",this.Machine.Uplv3);
		
		//laser----------------------------
		PlayerPrefs.SetInt ("Laserlv1",this.Laser.lv1);
		PlayerPrefs.SetInt ("Laserlv2",this.Laser.lv2);
		PlayerPrefs.SetInt ("Laserlv3",this.Laser.lv3);
		
		PlayerPrefs.SetInt ("Laserupgradelv1",this.Laser.upgradelv1);
		PlayerPrefs.SetInt ("Laserupgradelv2",this.Laser.upgradelv2);
		PlayerPrefs.SetInt ("Laserupgradelv3",this.Laser.upgradelv3);
		
		PlayerPrefs.SetInt ("LaserUplv1",this.Laser.Uplv1);
		PlayerPrefs.SetInt ("LaserUplv2",this.Laser.Uplv2);
		PlayerPrefs.SetInt ("LaserUplv3",this.Laser.Uplv3);
		
		//bomb----------------------------
		PlayerPrefs.SetInt ("bomblv1",this.bomb.lv1);
		PlayerPrefs.SetInt ("bomblv2",this.bomb.lv2);
		PlayerPrefs.SetInt ("bomblv3",this.bomb.lv3);
		
		PlayerPrefs.SetInt ("bombupgradelv1",this.bomb.upgradelv1);
		PlayerPrefs.SetInt ("bombupgradelv2",this.bomb.upgradelv2);
		PlayerPrefs.SetInt ("bombupgradelv3",this.bomb.upgradelv3);
		
		PlayerPrefs.SetInt ("bombUplv1",this.bomb.Uplv1);
		PlayerPrefs.SetInt ("bombUplv2",this.bomb.Uplv2);
		PlayerPrefs.SetInt ("bombUplv3",this.bomb.Uplv3);
		
		//smash----------------------------
		PlayerPrefs.SetInt ("smashlv1",this.smash.lv1);
		PlayerPrefs.SetInt ("smashlv2",this.smash.lv2);
		PlayerPrefs.SetInt ("smashlv3",this.smash.lv3);
		
		PlayerPrefs.SetInt ("smashupgradelv1",this.smash.upgradelv1);
		PlayerPrefs.SetInt ("smashupgradelv2",this.smash.upgradelv2);
		PlayerPrefs.SetInt ("smashupgradelv3",this.smash.upgradelv3);
		
		PlayerPrefs.SetInt ("smashUplv1",this.smash.Uplv1);
		PlayerPrefs.SetInt ("smashUplv2",this.smash.Uplv2);
		PlayerPrefs.SetInt ("smashUplv3",this.smash.Uplv3);
		
		
		PlayerPrefs.SetInt("valueNuke",Nuke);
		PlayerPrefs.SetInt("valuesmallbomb",smallbomb);
		PlayerPrefs.SetInt("valueShield",Shield);
		PlayerPrefs.SetInt("valuesmallHealth",smallHealth);
		
		
		PlayerPrefs.SetInt ("m1",m_lv);
		PlayerPrefs.SetInt("m2",l_lv);
		PlayerPrefs.SetInt("m3",b_lv);
		PlayerPrefs.SetInt("m4",s_lv);
		
	}
	/// <summary>
	/// Maps each purchase counter to the coin cost of the next purchase. Example: after three hp
	/// purchases priceHpUp is 3, so pricehp becomes 1300. A counter above 14 matches no branch and
	/// leaves the price unchanged.
	/// </summary>
	void price()
	{
		if(priceHpUp == 0)
		{
			pricehp = 200;
		}	
		else if(priceHpUp == 1)
		{
			pricehp = 400 ;
		}
		else if(priceHpUp == 2)
		{
			pricehp = 700 ;
		}
		else if(priceHpUp == 3)
		{
			pricehp = 1300 ;
		}
		else if(priceHpUp == 4)
		{
			pricehp = 2600 ;
		}
		else if(priceHpUp == 5)
		{
			pricehp = 5200 ;
		}
		else if(priceHpUp == 6)
		{
			pricehp = 11400 ;
		}
		else if(priceHpUp == 7)
		{
			pricehp = 25000 ;
		}
		else if(priceHpUp == 8)
		{
			pricehp = 55000 ;
		}
		else if(priceHpUp == 9)
		{
			pricehp = 138000 ;
		}
		else if(priceHpUp == 10)
		{
			pricehp = 12100 ;
		}
		else if(priceHpUp == 11)
		{
			pricehp = 14400 ;
		}
		else if(priceHpUp == 12)
		{
			pricehp = 16900 ;
		}
		else if(priceHpUp == 13)
		{
			pricehp = 19600 ;
		}
		else if(priceHpUp == 14)
		{
			pricehp = 22400 ;
		}

		// UpArmor stops after ten purchases, so it charges entries 0 to 9.
		if(priceArmorUp == 0)
		{
			priceAr = 300 ;
		}
		else if(priceArmorUp == 1)
		{
			priceAr = 540 ;
		}
		else if(priceArmorUp == 2)
		{
			priceAr = 980 ;
		}
		else if(priceArmorUp == 3)
		{
			priceAr = 1950 ;
		}
		else if(priceArmorUp == 4)
		{
			priceAr = 3900 ;
		}
		else if(priceArmorUp == 5)
		{
			priceAr = 7800 ;
		}
		else if(priceArmorUp == 6)
		{
			priceAr = 17200 ;
		}
		else if(priceArmorUp == 7)
		{
			priceAr = 37700 ;
		}
		else if(priceArmorUp == 8)
		{
			priceAr = 83000 ;
		}
		else if(priceArmorUp == 9)
		{
			priceAr = 183000 ;
		}
		else if(priceArmorUp == 10)
		{
			priceAr = 455000 ;
		}
		else if(priceArmorUp == 11)
		{
			priceAr = 15400 ;
		}
		else if(priceArmorUp == 12)
		{
			priceAr = 17900 ;
		}
		else if(priceArmorUp == 13)
		{
			priceAr = 19600 ;
		}
		else if(priceArmorUp == 14)
		{
			priceAr = 22400 ;
		}
		
		if(priceDamageUp == 0)
		{
			priceDa = 500 ;
		}
		else if(priceDamageUp == 1)
		{
			priceDa = 900 ;
		}
		else if(priceDamageUp == 2)
		{
			priceDa = 1600 ;
		}
		else if(priceDamageUp == 3)
		{
			priceDa = 3500 ;
		}
		else if(priceDamageUp == 4)
		{
			priceDa = 6500 ;
		}
		else if(priceDamageUp == 5)
		{
			priceDa = 13000 ;
		}
		else if(priceDamageUp == 6)
		{
			priceDa = 28500 ;
		}
		else if(priceDamageUp == 7)
		{
			priceDa = 63000 ;
		}
		else if(priceDamageUp == 8)
		{
			priceDa = 140000 ;
		}
		else if(priceDamageUp == 9)
		{
			priceDa = 300000 ;
		}
		else if(priceDamageUp == 10)
		{
			priceDa = 760000 ;
		}
		else if(priceDamageUp == 11)
		{
			priceDa = 14400 ;
		}
		else if(priceDamageUp == 12)
		{
			priceDa = 16900 ;
		}
		else if(priceDamageUp == 13)
		{
			priceDa = 19600 ;
		}
		else if(priceDamageUp == 14)
		{
			priceDa = 22400 ;
		}
		
		// UpSpeed caps speed at 3, so it charges only entries 0 to 2.
		if(priceSpeedUp == 0)
		{
			priceSp = 2500 ;
		}
		else if(priceSpeedUp == 1)
		{
			priceSp = 5000 ;
		}
		else if(priceSpeedUp == 2)
		{
			priceSp = 7500 ;
		}
		else if(priceSpeedUp == 3)
		{
			priceSp = 10000 ;
		}
		else if(priceSpeedUp == 4)
		{
			priceSp = 10000 ;
		}
		else if(priceSpeedUp == 5)
		{
			priceSp = 3600 ;
		}
		else if(priceSpeedUp == 6)
		{
			priceSp = 4900 ;
		}
		else if(priceSpeedUp == 7)
		{
			priceSp = 6400 ;
		}
		else if(priceSpeedUp == 8)
		{
			priceSp = 8100 ;
		}
		else if(priceSpeedUp == 9)
		{
			priceSp = 10000 ;
		}
		else if(priceSpeedUp == 10)
		{
			priceSp = 12100 ;
		}
		else if(priceSpeedUp == 11)
		{
			priceSp = 14400 ;
		}
		else if(priceSpeedUp == 12)
		{
			priceSp = 16900 ;
		}
		else if(priceSpeedUp == 13)
		{
			priceSp = 19600 ;
		}
		else if(priceSpeedUp == 14)
		{
			priceSp = 22400 ;
		}
	}
	
	
	/// <summary>
	/// For each weapon, level N activates element N-1 and hides the other three elements, and level
	/// 0 hides all four. Each array needs at least four elements.
	/// </summary>
	void showWeapons()
	{
		
		if(m_lv  == 1)
		{
			GunMachine[0].active = true;
		}
		else
		{
			GunMachine[0].active = false;
		}
		
		if(m_lv  == 2)
		{
			GunMachine[1].active = true;
		}
		else
		{
			GunMachine[1].active = false;
		}
		
		if(m_lv  == 3)
		{
			GunMachine[2].active = true;
		}
		else
		{
			GunMachine[2].active = false;
		}
		
		if(m_lv  == 4)
		{
			GunMachine[3].active = true;
		}
		else
		{
			GunMachine[3].active = false;
		}
		
		//LASER--------------------------------------
		if(l_lv  == 1)
		{
			GunLaser[0].active = true;
		}
		else
		{
			GunLaser[0].active = false;
		}
		
		if(l_lv  == 2)
		{
			GunLaser[1].active = true;
		}
		else
		{
			GunLaser[1].active = false;
		}
		
		if(l_lv  == 3)
		{
			GunLaser[2].active = true;
		}
		else
		{
			GunLaser[2].active = false;
		}
		if(l_lv  == 4)
		{
			GunLaser[3].active = true;
		}
		else
		{
			GunLaser[3].active = false;
		}
		
		//BOMBER-------------------------------------
		if(b_lv  == 1)
		{
			GunBomb[0].active = true;
		}
		else
		{
			GunBomb[0].active = false;
		}
		
		if(b_lv  == 2)
		{
			GunBomb[1].active = true;
		}
		else
		{
			GunBomb[1].active = false;
		}
		
		if(b_lv  == 3)
		{
			GunBomb[2].active = true;
		}
		else
		{
			GunBomb[2].active = false;
		}
		
		if(b_lv  == 4)
		{
			GunBomb[3].active = true;
		}
		else
		{
			GunBomb[3].active = false;
		}
		
		//SMASH----------------------------------------------
		if(s_lv  == 1)
		{
			GunSmash[0].active = true;
		}
		else
		{
			GunSmash[0].active = false;
		}
		
		if(s_lv  == 2)
		{
			GunSmash[1].active = true;
		}
		else
		{
			GunSmash[1].active = false;
		}
		
		if(s_lv  == 3)
		{
			GunSmash[2].active = true;
		}
		else
		{
			GunSmash[2].active = false;
		}
		
		if(s_lv  == 4)
		{
			GunSmash[3].active = true;
		}
		else
		{
			GunSmash[3].active = false;
		}
	}
	/// <summary>
	/// Sets m_lv to lv for values 1 to 4; any other value leaves it unchanged. The three methods
	/// below work the same way for their weapons.
	/// </summary>
	void Buy_Machine(int lv)
	{
		if(lv == 1)
		{
			m_lv = 1 ;
		}
		if(lv == 2)
		{
			m_lv = 2 ;
		}
		if(lv == 3)
		{
			m_lv = 3 ;
		}
		if(lv == 4)
		{
			m_lv = 4 ;
		}
	}
	void Buy_Laser(int lv)
	{
		if(lv == 1)
		{
			l_lv = 1 ;
		}
		if(lv == 2)
		{
			l_lv = 2 ;
		}
		if(lv == 3)
		{
			l_lv = 3 ;
		}
		if(lv == 4)
		{
			l_lv = 4 ;
		}
	}
	void Buy_Bomb(int lv)
	{
		if(lv == 1)
		{
			b_lv = 1 ;
		}
		if(lv == 2)
		{
			b_lv = 2 ;
		}
		if(lv == 3)
		{
			b_lv = 3 ;
		}
		if(lv == 4)
		{
			b_lv = 4 ;
		}
	}
	void Buy_Smash(int lv)
	{
		if(lv == 1)
		{
			s_lv = 1 ;
		}
		if(lv == 2)
		{
			s_lv = 2 ;
		}
		if(lv == 3)
		{
			s_lv = 3 ;
		}
		if(lv == 4)
		{
			s_lv = 4 ;
		}
	}
	/// <summary>
	/// Selects the hp indicator. Values 0 to 2 show rudder[0], above 2 up to 12 show rudder[1],
	/// above 12 and below 28 show rudder[2], and exactly 29 shows rudder[3]. On the hp ladder, 9
	/// shows rudder[1] and 15 shows rudder[2].
	/// </summary>
	void itemphpPut(float hp)
	{
		if(hp > 2 && hp <= 12)
		{
			rudder[1].active = true;
		}
		else
		{
			rudder[1].active = false;
		}
		
		if(hp > 12 && hp < 28)
		{
			print("dd");
			rudder[2].active = true;
		}
		else
		{
			rudder[2].active = false;
		}
		
		if(hp == 29)
		{
			rudder[3].active = true;
		}
		else
		{
			rudder[3].active = false;
		}
		
		if(hp >= 0 && hp <= 2)
		{
			rudder[0].active = true;
		}
		else
		{
			rudder[0].active = false;
		}
	}
	/// <summary>
	/// Values 0 to 4 show rudder[4], above 4 and below 12 show rudder[5], 12 to below 23 show
	/// rudder[6], and 24 or more show rudder[7]. On the armor ladder, 19 shows rudder[6].
	/// </summary>
	void itemparmorPut(float armor)
	{
		if(armor > 4 && armor < 12)
		{
			rudder[5].active = true;
		}
		else
		{
			rudder[5].active = false;
		}
		
		if(armor >= 12 && armor < 23)
		{
			rudder[6].active = true;
		}
		else
		{
			rudder[6].active = false;
		}
		
		if(armor >= 24)
		{
			rudder[7].active = true;
		}
		else
		{
			rudder[7].active = false;
		}
		
		if(armor >= 0 && armor <= 4)
		{
			rudder[4].active = true;
		}
		else
		{
			rudder[4].active = false;
		}
		
	}
	/// <summary>
	/// Values below 4 show rudder[8], 4 to below 10 show rudder[9], 10 to below 19 show rudder[10],
	/// and 20 or more show rudder[11]. From 20 on, "speednormalGun" is also written on each call.
	/// </summary>
	void itempdamagePut(float damage)
	{
		if(damage >= 4 && damage < 10)
		{
			rudder[9].active = true;
		}
		else
		{
			rudder[9].active = false;
		}
		
		if(damage >= 10 && damage < 19)
		{
			rudder[10].active = true;
		}
		else
		{
			rudder[10].active = false;
		}
		
		if(damage >= 20)
		{
			PlayerPrefs.SetFloat("speednormalGun",-0.1f);
			rudder[11].active = true;
		}
		else
		{
			rudder[11].active = false;
		}
		
		if(damage >= 0 && damage < 4)
		{
			rudder[8].active = true;
		}
		else
		{
			rudder[8].active = false;
		}
	}
	/// <summary>
	/// Speed values 0, 1 and 2 select rudder[12], [13] and [14], and 3 or more selects rudder[15].
	/// </summary>
	void itempspeedPut(float speed)
	{
		if(speed == 1)
		{
			rudder[13].active = true;
		}
		else
		{
			rudder[13].active = false;
		}
		
		if(speed == 2)
		{
			rudder[14].active = true;
		}
		else
		{
			rudder[14].active = false;
		}
		
		if(speed >=3)
		{
			rudder[15].active = true;
		}
		else
		{
			rudder[15].active = false;
		}
		if(speed == 0)
		{
			rudder[12].active = true;
		}
		else
		{
			rudder[12].active = false;
		}
	}
	/// <summary>
	/// Saves everything, then loads the "map" scene after 1.5 seconds. Invoke finds Loaded by its
	/// name, so that method name and this string have to stay in step.
	/// </summary>
	void back()
	{
		warnning = false;
		agree();
		Invoke("Loaded",1.5f);
	}
	void Loaded()
	{			
		Application.LoadLevel("map");
	}
	/// <summary>
	/// The same as back, but it loads "title" through Loaded2.
	/// </summary>
	void backMenu()
	{
		warnning = false;
		agree();
		Invoke("Loaded2",1.5f);
	}
	void Loaded2()
	{			
		Application.LoadLevel("title");
	}
}
