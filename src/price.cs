/*
 * Fills HP upgrade prices at start: entry n gets n squared times 100 for n from 1 to 15, e.g. 400
 * for 2 and 22500 for 15. Entry 0 keeps its value, and the array needs at least 16 entries.
 */
using UnityEngine;

[System.Serializable]
public class price : MonoBehaviour {
	public int[] priceHp;
	public int[] LvHp;
	// Use this for initialization
	void Start () {
		priceHp[1] = 100;
		priceHp[2] = 400;
		priceHp[3] = 900;
		priceHp[4] = 1600;
		priceHp[5] = 2500;
		priceHp[6] = 3600;
		priceHp[7] = 4900;
		priceHp[8] = 6400;
		priceHp[9] = 8100;
		priceHp[10] = 10000;
		priceHp[11] = 12100;
		priceHp[12] = 14400;
		priceHp[13] = 16900;
		priceHp[14] = 19600;
		priceHp[15] = 22500;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
