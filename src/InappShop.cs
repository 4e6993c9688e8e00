/*
 * Handles in-app gem purchases and locally stored currency. Awake initialises GoogleIAB and loads
 * saved values from PlayerPrefs, and Start copies the saved money into moneyInappGamePlay and
 * queries the store inventory. The buy methods request a product by id, and the Got methods credit
 * the amount they are given. Update writes money and gems back to PlayerPrefs every frame and
 * locks the life-gem button once it is owned.
 */
using UnityEngine;

public class InappShop : MonoBehaviour {
	public GameObject[] buttionCash;
	public int money;
	public int gemStore;
	public int Coins;
	public int gemInapp;
	public int TatolCoins;
	public int TatolgemStores;
	public int DBCoins;
	public int LifegemStore;
	
	public int moneyInappGamePlay;
	public int gemInappGamePlay;
	public UISprite gemL;
	
	public GameObject gC ;


	// Use this for initialization
	void Awake () {
string publicKey = "your public key from the Android developer portal here";
publicKey = 
	"YOUR_GOOGLE_PLAY_LICENSE_PUBLIC_KEY";
GoogleIAB.init(publicKey);
DBCoins = PlayerPrefs.GetInt("DBCoinss");

LifegemStore = PlayerPrefs.GetInt("Lifegem");



money = PlayerPrefs.GetInt("moneyStore");
		
gemStore= PlayerPrefs.GetInt("gemStore");
		
		
	}
	
	void Start () {
	
	// Runs after Awake has loaded money, so the copy sees the saved value.
	moneyInappGamePlay = money;
	
string[] skus = new string[]{"com.velnebex.coinsdouble", "com.velnebex.5000coins", "com.velnebex.50000coins", "com.velnebex.100000coins", "com.velnebex.lifegem", "com.velnebex.15gems", "com.velnebex.50gems", "com.velnebex.100gems"};

GoogleIAB.queryInventory(skus);
	}
		
	void Update()
	{
		// Saving every frame means a gem credit from a Got method is persisted by the next frame.
		PlayerPrefs.SetInt("moneyStore",moneyInappGamePlay);
		
		PlayerPrefs.SetInt("gemStore",gemStore);
		
		
		
		
		if(LifegemStore == 1)
		{
		gemL.spriteName = "cannotbuy2";
		gC.collider.enabled = false;
		}
}
	void LifeGems()
	{
	GoogleIAB.purchaseProduct("com.velnebex.lifegem");
	}
	
	
	void fivteenGems()
	{
	GoogleIAB.purchaseProduct("com.velnebex.15gems");
	}
	
	void fivetyGems()
	{
	GoogleIAB.purchaseProduct("com.velnebex.50gems");
	}
	
	void oneHunGems()
	{
	GoogleIAB.purchaseProduct("com.velnebex.100gems");
	}
	
	/// <summary>
	/// Stores g as the owned flag rather than adding it; a value of 1 makes Update swap gemL's
	/// sprite and disable gC's collider.
	/// </summary>
	void GotLifeGems(int g)
	{
	LifegemStore = g;
	PlayerPrefs.SetInt("Lifegem",LifegemStore);
	print("unlockgemStores");
	
	Instantiate(Resources.Load("buy item"),GameObject.Find("Inapp(Clone)").transform.position,transform.rotation);
	}
	
	void GotfivteenGems(int g)
	{
	gemStore+=g;
	Instantiate(Resources.Load("buy item"),GameObject.Find("Inapp(Clone)").transform.position,transform.rotation);
	print("Got 15 gems");
	}
	
	void GotfivetyGems(int g)
	{
	gemStore+=g;
	print("Got 50 gems");
	Instantiate(Resources.Load("buy item"),GameObject.Find("Inapp(Clone)").transform.position,transform.rotation);
	}
	
	void GotoneHunGems(int g)
	{
	gemStore+=g;
	print("Got 100 gems");
	Instantiate(Resources.Load("buy item"),GameObject.Find("Inapp(Clone)").transform.position,transform.rotation);
	}
}
