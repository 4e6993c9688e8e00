/*
 * At start, adds fixed bonuses of 300, 500 and 800 to the first three money entries. A shorter
 * array gets only the bonuses whose index exists.
 */
using UnityEngine;

[System.Serializable]
public class lvmoney : MonoBehaviour {
	
	public int statusprice;
	public int[] money;
	public int plus = 10;
	
	
	void Start () {
	for(int i = 0;i < money.Length; i++)
	{
		if(i == 0) money[0] = money[0] + 300 ;
		if(i == 1) money[1] = money[1] + 500 ;
		if(i == 2) money[2] = money[2] + 800 ;
	
	
	  
	}

	}
	
	// Update is called once per frame
	void Update () {

	}
}
