/*
 * Runs a difficulty selection screen. Arrow handlers shift a counter first read from the
 * "ModeGame" pref, and each frame Update shows the matching difficulty and arrow objects and
 * stores the level index under "lvgames". Mode saves the counter and shows the loading object,
 * then loads a scene after 1.5 seconds.
 */
using UnityEngine;

public class Story : MonoBehaviour {
	
    public GameObject Easy;
	public GameObject Normal;
	public GameObject Hard;
	public GameObject Right;
	public GameObject Left;
	public GameObject control;
	public GameObject BRight;
	public GameObject BLeft;
	public int swithCtr=0;
	public GameObject Loaded;
	public int lvGame;
	public int FirstTime;
	
	void Awake () {
	// Read in Awake, so the value is set before Start runs and before any later call to play.
	FirstTime=PlayerPrefs.GetInt("saveTutor");
	}
	// Use this for initialization
	void Start () {
		swithCtr=PlayerPrefs.GetInt("ModeGame");
		// Stays hidden until Mode or ModeTutor reveals it.
		Loaded.SetActiveRecursively(false);
		lvGame=PlayerPrefs.GetInt("lvgames");
	}
	
	// Update is called once per frame
	void Update () {
		
		// Only counter values 0, 1 and 2 change anything, so any other value leaves the objects as
		// they were last set.
		if(swithCtr==0){
			lvGame=0;
			Easy.active=true;
			Normal.active=false;
			Hard.active=false;
			BLeft.active=true;
			Left.SetActiveRecursively(false);
			Right.SetActiveRecursively(true);
			Right.active=true;
			BRight.active=false;
			PlayerPrefs.SetInt("lvgames", lvGame);
		}
		
		if(swithCtr==1){
			lvGame=1;
			Normal.active=true;
			Easy.active=false;
			Hard.active=false;
			BRight.active=true;
			Right.SetActiveRecursively(true);
			Left.SetActiveRecursively(true);
			Left.active=true;
			BLeft.active=false;
			BRight.active=false;
			PlayerPrefs.SetInt("lvgames", lvGame);
		}
		if(swithCtr==2){
			lvGame=2;
			Normal.active=false;
			Hard.active=true;
			Easy.active=false;
			BRight.active=true;
			Right.SetActiveRecursively(false);
			Left.SetActiveRecursively(true);
			Left.active=true;
			BLeft.active=false;
			PlayerPrefs.SetInt("lvgames", lvGame);
		}
	}
	void OnArrowleft() {
		swithCtr -=1;
	}
	void OnArrowRight(){
		swithCtr +=1;
	}
    void Mode(){
		PlayerPrefs.SetInt("ModeGame", swithCtr);
		Loaded.SetActiveRecursively(true);
		// play is called by name after a 1.5 second delay while the loading object is showing.
		Invoke("play",1.5f);
    }
	void ModeTutor(){
		Loaded.SetActiveRecursively(true);
		Invoke("Tutor",1.5f);
    }
	void ModeEasy (){
	}
	void ModeNormal (){
	}
	
	
	void ModeHard (){
	}
	
	void chooseCtr (int ctr){
		
	}
	
	void playanim (int play){
	}
	
	void play(){
		PlayerPrefs.SetInt("lvgames", lvGame);
		// An unset "saveTutor" reads as 0, so the first play loads "tutor" and stores 1, and every
		// later play loads "map".
		if(FirstTime==0){
			Application.LoadLevel ("tutor");
			FirstTime+=1;
			PlayerPrefs.SetInt("saveTutor", FirstTime);
		}
		else{
				Application.LoadLevel ("map");
		}	
	}
	void Tutor(){
		Application.LoadLevel ("tutorTitle");
	}
}
