/*
 * Debug overlay that survives scene loads, shows the saved money total and offers buttons for time
 * speed and refilling the player's health.
 */
using UnityEngine;

[System.Serializable]
public class testMoney : MonoBehaviour {
	public int moneyall;
	
	
	void Awake(){
		GameObject.DontDestroyOnLoad (this);
	}
	void Update(){
		
		// Read every frame; a missing key yields 0.
		moneyall=PlayerPrefs.GetInt ("moneyall");
		
	}
	void OnGUI(){
		GUI.Box (new Rect (200, 30, 200, 50), 
		         "Money:" + moneyall);
		if(GUI.Button(new Rect(200,50,50,50),"Speed"))
			Time.timeScale=5;
		if(GUI.Button(new Rect(200,100,50,50),"stop"))
			Time.timeScale=1;
		if(GUI.Button(new Rect(200,150,50,50),"HpFull")){
			GameObject ctr = GameObject.FindWithTag ("player");
			// Sends 1000 to the Maxhealth method of the object tagged player.
			ctr.SendMessage ("Maxhealth", 1000);
		}
	}
}
