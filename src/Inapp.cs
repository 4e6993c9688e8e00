/*
 * Shows either the coin packs or the gem packs, with their children, and hides the other.
 */
using UnityEngine;

public class Inapp : MonoBehaviour {
	public GameObject coinsPack;
	public GameObject gemsPack;

	public void clCoins()
	{
		coinsPack.SetActiveRecursively(true);
		gemsPack.SetActiveRecursively(false);
	}

	public void clGems()
	{
		coinsPack.SetActiveRecursively(false);
		gemsPack.SetActiveRecursively(true);
	}
}
