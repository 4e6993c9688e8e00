/*
 * On-screen test buttons. Speed sets game time to triple rate and stop restores it; Inw sends
 * Maxhealth and getnuke to the player-tagged object and adds 999 to GamePlayController.killall.
 */
using UnityEngine;

public class DebugMode : MonoBehaviour {

	public int moneyall;
	// Use this for initialization
	void Awake () {
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		moneyall = PlayerPrefs.GetInt("moneyall");
		

	}

	void OnGUI(){


		if(GUI.Button(new Rect(350, 50 , 50, 50), "Speed")){
			
			Time.timeScale = 3;
		}
		
		
		if(GUI.Button(new Rect(350, 100 , 50, 50), "stop")){
			
			Time.timeScale = 1;
		}
		
		if(GUI.Button(new Rect(350, 150 , 50, 50), "Inw")){
			
			GameObject player = GameObject.FindWithTag("player");
			player.SendMessage("Maxhealth" , 1000);
			player.SendMessage("getnuke", 99);
			GamePlayController.killall+=999;
			
		}



	}
}
