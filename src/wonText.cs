/*
 * Credits this round's money to moneyStore once in Start, doubled when DBCoinss is 1, after Awake
 * reads both values. Each frame it shows the money, score and kills.
 */
using UnityEngine;

public class wonText : MonoBehaviour {

	public UILabel money;
	public UILabel score;
	public UILabel kill;
	public int powerMoney;
	public int _m;
	public int _mg;

	void Awake(){
		powerMoney = PlayerPrefs.GetInt("DBCoinss");
	_m = PlayerPrefs.GetInt("MoneyState");
	
	}

	// Use this for initialization
	void Start () {
	
		if(powerMoney == 1) {
    _mg = _m *2;
  		 } else {
   			 _mg = _m;
 	}
	PlayerPrefs.SetInt("moneyStore",PlayerPrefs.GetInt("moneyStore") + _mg);
	}
	
	// Update is called once per frame
	void Update () {
	
	money.text = _mg.ToString();
	score.text = PlayerPrefs.GetInt("scoreState").ToString();
	kill.text = PlayerPrefs.GetInt("killState").ToString();
	}
}
