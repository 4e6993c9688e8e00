/*
 * Turns billing purchase successes into messages: Awake subscribes, and each known product id
 * sends its Got message with its amount to this object's scripts.
 */
using UnityEngine;

public class InappPaid : MonoBehaviour {

	// Use this for initialization
	void Awake () {
	GoogleIAB.purchaseSucceeded += purchaseSucceeded;
	}
	
	void purchaseSucceeded(string sku)
	{
	// A destroyed component compares equal to null here, so it unsubscribes instead of messaging.
	if(this == null)
	{
	GoogleIAB.purchaseSucceeded -= purchaseSucceeded;
	return;
	}
	
	if(sku == "com.velnebex.coinsdouble") SendMessage("GotCoinDB",1);
	if(sku == "com.velnebex.5000coins") SendMessage("GotfiveTCoin",5000);
	if(sku == "com.velnebex.50000coins") SendMessage("GotfivetyTCoin",50000);
	if(sku == "com.velnebex.100000coins") SendMessage("GotoneHunTCoin",100000);
	if(sku == "com.velnebex.lifegem") SendMessage("GotLifeGems",1);
	if(sku == "com.velnebex.15gems") SendMessage("GotfivteenGems",15);
	if(sku == "com.velnebex.50gems") SendMessage("GotfivetyGems",50);
	if(sku == "com.velnebex.100gems") SendMessage("GotoneHunGems",100);
	}
}
