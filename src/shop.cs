/*
 * Drives a shop screen of UILabel text and toggled objects. Start disables the shop and weapon tab
 * colliders, hides the loading overlay and the prices, and shows only the second shop page. Every
 * frame, Update re-reads PlayerPrefs to mark unlocked weapons and to show item counts, upgrade
 * levels, prices and currency. It also swaps an upgrade's price for its Max marker once the
 * upgrade reaches its cap while the upgrade page is open. Shop and upgrade switch pages, the
 * Control methods set which tab colliders respond, and loading shows the overlay.
 */
using UnityEngine;

public class shop : MonoBehaviour {

	/// <summary>
	/// Read each frame; 1 marks the weapon unlocked, and any other value, including 0 for a missing
	/// key, leaves its label alone.
	/// </summary>
	private int CanBuyMachine;
	private int CanBuyLaser;
	private int CanBuyBomber;
	private int CanBuySmash;

	public UILabel _Mcgun;
	public UILabel _Lsgun;
	public UILabel _Bogun;
	public UILabel _Smgun;
	public GameObject shopBt;
	public GameObject upgradeBt;
	public GameObject weaponBt;
	public GameObject itemBt;
	public GameObject shipBt;
	public GameObject powerupBt;
	
	public UILabel bomb;
	public UILabel health;
	public UILabel shield;
	public UILabel nuke;
	
	public UILabel hpUP;
	public UILabel ArUP;
	public UILabel DaUP;
	public UILabel SpUP;
	
	public UILabel hpPrice;
	public UILabel arPrice;
	public UILabel daPrice;
	public UILabel spPrice;
	
	public UILabel Money;
	public UILabel Gem;
	
	public GameObject[] shopPage;
	public GameObject[] upgradePage;
	public GameObject[] Max;
	public GameObject[] price;
	
	public GameObject loadon;
	
	/// <summary>
	/// Gem cost markers, per Update: index 0 is the three-way gun, 1 the bomb, 2 the smash and 3
	/// the laser.
	/// </summary>
	public GameObject[] GemDel = new GameObject[4];
	
	private void Start(){
	weaponBt.collider.enabled = false;
	shopBt.collider.enabled = false;
	loadon.SetActiveRecursively(false);
	shopPage[0].SetActiveRecursively(false);
	upgradePage[0].SetActiveRecursively(false);
	shopPage[1].SetActiveRecursively(true);
	upgradePage[1].SetActiveRecursively(false);
	price[0].active =false;
	price[2].active =false;
	price[3].active =false;
	price[1].active =false;
	}
	
	private void Update(){
		
		// Re-read every frame, so unlocks saved elsewhere appear without reopening the screen.
		CanBuyMachine = PlayerPrefs.GetInt("CanBuyMachine");
		CanBuyLaser = PlayerPrefs.GetInt("CanBuyLaser");
		CanBuyBomber = PlayerPrefs.GetInt("CanBuyBomber");
		CanBuySmash = PlayerPrefs.GetInt("CanBuySmash");
	
		// -- buy tressway
		if(CanBuyMachine == 1)
		{
		// Nothing in this class sets the label back, so it stays on Unlock once set.
		_Mcgun.text = "Unlock";
		_Mcgun.color = Color.cyan;
		GemDel[0].active = false;
		}
		
		// -- buy laser Gun
		if(CanBuyLaser == 1)
		{
		_Lsgun.text = "Unlock";
		_Lsgun.color = Color.cyan;
		GemDel[3].active = false;
		}
		
		// --buy boom
		if(CanBuyBomber == 1)
		{
		_Bogun.text = "Unlock";
		_Bogun.color = Color.cyan;
		GemDel[1].active = false;
		}
		
		// buy smash
		if(CanBuySmash == 1)
		{
		_Smgun.text = "Unlock";
		_Smgun.color = Color.cyan;
		GemDel[2].active = false;
		}

		
		// Shows the owned count over a fixed cap; a saved 1 shows as 1/2. The caps are 2 for nuke,
		// 3 for bomb, 3 for shield and 5 for health.
		nuke.text = ""+PlayerPrefs.GetInt("valueNuke") +  "/" + 2;
		
		bomb.text = ""+PlayerPrefs.GetInt("valuesmallbomb") +  "/" + 3;
		
		shield.text = ""+PlayerPrefs.GetInt("valueShield") +  "/" + 3;
		
		health.text = ""+PlayerPrefs.GetInt("valuesmallHealth") +  "/" + 5;
		//upgrade ship
		//Hp
		hpUP.text = 5 +"+"+PlayerPrefs.GetFloat("hpstore");
		hpPrice.text = ""+PlayerPrefs.GetInt("hpprice");
		//Armor
		ArUP.text = 1 +"+"+PlayerPrefs.GetFloat("armorstore");
		arPrice.text = ""+PlayerPrefs.GetInt("arprice");
		//Damage
		DaUP.text = 1 +"+"+PlayerPrefs.GetFloat("damagestore");
		daPrice.text = ""+PlayerPrefs.GetInt("daprice");
		//Speed
		SpUP.text = 1 +"+"+PlayerPrefs.GetFloat("speedstore");
		spPrice.text = ""+PlayerPrefs.GetInt("spprice");
		
		Gem.text = ""+PlayerPrefs.GetInt("gemGot");
		
		Money.text = ""+PlayerPrefs.GetInt("moneyGot");
		
		// These are exact float comparisons with the caps 29, 24, 20 and 3, so any other stored
		// value never shows Max. Max appears only while upgradePage[0] is active.
		if(PlayerPrefs.GetFloat("hpstore") == 29 && upgradePage[0].active){
			Max[0].active = true;
			price[0].SetActiveRecursively(false);
			}
		else{
		Max[0].active = false;
		}
		
		if(PlayerPrefs.GetFloat("armorstore") == 24 && upgradePage[0].active){
			Max[1].active = true;
			price[1].SetActiveRecursively(false);
			}
		else{
			Max[1].active = false;
		}
		
		if(PlayerPrefs.GetFloat("damagestore") == 20 && upgradePage[0].active){
			Max[2].active = true;
			price[2].SetActiveRecursively(false);
			}
		else{
			Max[2].active = false;
		}
		
		if(PlayerPrefs.GetFloat("speedstore") == 3 && upgradePage[0].active){
			Max[3].active = true;
			price[3].SetActiveRecursively(false);
			}
		else{
			Max[3].active = false;
		}
	}
	
	/// <summary>
	/// Unlike Start, this also shows shopPage[0], and it hides every price.
	/// </summary>
	private void Shop(){
	
	shopPage[0].SetActiveRecursively(true);
	upgradePage[0].SetActiveRecursively(false);
	shopPage[1].SetActiveRecursively(true);
	upgradePage[1].SetActiveRecursively(false);
	
	price[0].SetActiveRecursively(false);
	price[2].SetActiveRecursively(false);
	price[3].SetActiveRecursively(false);
	price[1].SetActiveRecursively(false);
	}
	
	/// <summary>
	/// Shows all four prices; Update then hides any whose upgrade is at its cap.
	/// </summary>
	private void upgrade(){
	
	upgradePage[0].SetActiveRecursively(true);
	shopPage[0].SetActiveRecursively(false);
	upgradePage[1].SetActiveRecursively(true);
	shopPage[1].SetActiveRecursively(false);
	
	price[0].SetActiveRecursively(true);
	price[2].SetActiveRecursively(true);
	price[3].SetActiveRecursively(true);
	price[1].SetActiveRecursively(true);
	}
	
	/// <summary>
	/// Each Control method disables the pressed tab's collider so it can't be pressed again; this
	/// one also disables weaponBt.
	/// </summary>
	private void ControlshopBt(){
		shopBt.collider.enabled= false;
		upgradeBt.collider.enabled= true;
		weaponBt.collider.enabled= false;
		itemBt.collider.enabled= true;
		shipBt.collider.enabled= true;
		powerupBt.collider.enabled= true;
	}
	
	/// <summary>
	/// Besides its own button, this one also disables shipBt.
	/// </summary>
	private void ControlupgradeBt(){
		shopBt.collider.enabled= true;
		upgradeBt.collider.enabled= false;
		weaponBt.collider.enabled= true;
		itemBt.collider.enabled= true;
		shipBt.collider.enabled= false;
		powerupBt.collider.enabled= true;
	}
	
	private void ControlweaponBt(){
	shopBt.collider.enabled= true;
	upgradeBt.collider.enabled= true;
	weaponBt.collider.enabled= false;
	itemBt.collider.enabled= true;
	shipBt.collider.enabled= true;
	powerupBt.collider.enabled= true;
	}
	
	private void ControlitemBt(){
		shopBt.collider.enabled= true;
		upgradeBt.collider.enabled= true;
		weaponBt.collider.enabled= true;
		itemBt.collider.enabled= false;
		shipBt.collider.enabled= true;
		powerupBt.collider.enabled= true;
	}
	
	private void ControlshipBt(){
		shopBt.collider.enabled= true;
		upgradeBt.collider.enabled= true;
		weaponBt.collider.enabled= true;
		itemBt.collider.enabled= true;
		shipBt.collider.enabled= false;
		powerupBt.collider.enabled= true;
	}
	
	private void ControlpowerupBt(){
		shopBt.collider.enabled= true;
		upgradeBt.collider.enabled= true;
		weaponBt.collider.enabled= true;
		itemBt.collider.enabled= true;
		shipBt.collider.enabled= true;
		powerupBt.collider.enabled= false;
	}
	
	/// <summary>
	/// Turns the overlay on; only Start turns it off in this class.
	/// </summary>
	private void loading(){
		loadon.SetActiveRecursively(true);
	}
	
	
}
