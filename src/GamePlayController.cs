/*
 * Runs a normal stage. It loads weapon pickups and resets the score, kill and win statics that
 * other scripts raise. Each frame it advances a distance counter, shows the score, unlocks tap
 * powers by kill count and sets the scroll speed from which enemies are alive. Once GameOver is
 * set, result writes the run's totals to PlayerPrefs every frame, and on a loss it schedules the
 * Lose screen.
 */
using UnityEngine;
using System.Collections;

public class GamePlayController : MonoBehaviour 
{
	public GameObject[] itemGun;
	public GameObject[] itemSubs;
	public GameObject[] props;
	public UILabel _score;
	public GameObject Goal;
	public GameObject Lose;	
	public GameObject number;
	public Transform targetNum;			
	/// <summary>
	/// Static so that pickups and enemies can raise them without holding this instance; Awake
	/// zeroes them because statics outlive a scene load.
	/// </summary>
	public static bool IsWin;
	public static bool GameOver;
	public GUISkin PauseGUI;
	public bool Pause = false;
	public int totalkill=0;
	public float Timer;
	public int Level;
	public int Meter;
	public float timestart;		
	public bool countnum;
	public static float countMeter=0;
	public float timegame=0;
	public float restarttime;
	public float startgame=0;	
	public Transform[] spawn;
	private int CurrentLvMap=5;
	public int Lvsubmap=0;
	public bool StartDistance=false;
	public float countDis=0;
	public static int gotmoneyState=0;
	public static int gotscoreState=0;		
	public static int killState=0;
	public GameObject[] Monster;
	private GameObject State;
	public GameObject[] TapPower;		
	public static int killall=0;
	public static bool intMon = true;		
	public int weaponMachine=0;
	public int weaponLaser=0;
	public int weaponBomb=0;
	public int weaponSmash=0;		
	public int moneyall=0;
	
	private GameObject skull;		
	void Awake () 
	{					
		
		// The slot order is fixed: 0 machine gun, 1 bomb, 2 smash, 3 laser. Update clears a slot
		// when that weapon's saved level is below 1.
		itemGun[0] = (GameObject)Resources.Load("Weas/item3way",typeof(GameObject));
		itemGun[1] = (GameObject)Resources.Load("Weas/itemBomb",typeof(GameObject));
		itemGun[2] = (GameObject)Resources.Load("Weas/itemSmash",typeof(GameObject));
		itemGun[3] = (GameObject)Resources.Load("Weas/itemLaser",typeof(GameObject));						
		
		Destroy (GameObject.Find ("joy"));
		Destroy (GameObject.Find ("Joy"));
		Destroy (GameObject.Find ("ButtonFire"));
		Destroy (GameObject.Find ("BTfire"));
		
		moneyall = PlayerPrefs.GetInt("moneyall");		
		weaponMachine=PlayerPrefs.GetInt("LvMachine");
		weaponLaser=PlayerPrefs.GetInt("LvLaser");
		weaponBomb=PlayerPrefs.GetInt("LvBomb");
		weaponSmash=PlayerPrefs.GetInt("LvSmash");
		Application.targetFrameRate=60;
		
		CurrentLvMap=5;
		killall=0;
		skull = GameObject.Find("skull");				
		restarttime = Time.time;
		timestart=Time.time;
		StartDistance=false;
		countMeter=0;
		IsWin=false;
		GameOver=false;
		totalkill=0;
		countDis=0;
		killState=0;
		gotscoreState=0;
		gotmoneyState=0;
		GameOver = false;
		intMon = true;			
	}	
		
	void Start()
	{
		Instantiate(number,targetNum.position,number.transform.rotation);			
	}
	
	void  Update (){			
		// A value of -1 is the never-sleep setting, so the screen stays on during play.
		Screen.sleepTimeout=-1;
		
		if(weaponMachine < 1){
			itemGun[0] = null;
		}
		if(weaponLaser < 1){
			itemGun[3] = null;
		}
		if(weaponBomb < 1){
			itemGun[1] = null;
		}
		if(weaponSmash < 1){
			itemGun[2] = null;
		}
		
		_score.text = gotscoreState.ToString();		
		
		// These thresholds only switch powers on, and at 20 kills the skull unlock message is sent
		// again every frame.
		if(killall >= 5){
		 	TapPower[0].active=true;
		}				
		if(killall >= 10){
			TapPower[1].active=true;
		}				
		if(killall >= 15){
			TapPower[2].active=true;
		}				
		if(killall >= 20){
			TapPower[3].active=true;
			skull.SendMessage("unlockSkull",1);			
		}
		
		
		// For the first 3 seconds the distance stays still; after that gamestart advances timegame
		// every frame.
		if ((Time.time - timestart) > 3)
		{
			countnum= true;
			StartDistance=true;
			gamestart();
		}else
		{
			countnum = false;
		}
		
		if(StartDistance){
			countMeter = Mathf.FloorToInt(startgame);			
		}				
		
		// startgame takes timegame only after countMeter has been read, so the meter lags one
		// frame. For example, timegame 4.7 gives countMeter 4 on the next frame and countDis 40.
		startgame=timegame;
		countDis=countMeter*10;		
		result();
		
		
		State = GameObject.FindWithTag("SpeedState");
		
	    // In effect, any enemy present gives speed 2, a boss with no enemy gives 9, and an empty
	    // field gives 1.
	    if ((!GameObject.FindWithTag ("enemy")) && (GameObject.FindWithTag ("Boss")))
        {
            State.SendMessage("Speed", 9);
        }
        else if ((GameObject.FindWithTag ("enemy")) && (GameObject.FindWithTag ("Boss")))
        {
            State.SendMessage("Speed", 2);
        }
        else if ((GameObject.FindWithTag ("enemy")) && (! GameObject.FindWithTag ("Boss")))
        {
            State.SendMessage("Speed", 2);
        }       
        else if (GameObject.FindWithTag ("Boss"))
        {
            State.SendMessage("Speed", 9);
        }      
        else if ((! GameObject.FindWithTag ("enemy")) && (!  GameObject.FindWithTag ("Boss")))
        {
            State.SendMessage("Speed", 1);
        }
	}
	
	/// <summary>
	/// Only re equal to 1 ends the run as a win, which also spawns the Goal object at the third
	/// spawn point.
	/// </summary>
	void  wonwon ( int re  ){
		if(re == 1){
			GameOver =true;
			IsWin=true;
			re=0;			
			Instantiate(Goal,spawn[2].position,transform.rotation);
		}		
	}
	
	void gamestart(){
		// The step is scaled by the current movement speed. At speed 10 and 60 frames a second it
		// adds 1/60 per frame, which is about one unit per second.
		timegame += Time.deltaTime * MovementState.speed/10;
	}
		
	public IEnumerator WaitWon()
	{
		yield return new WaitForSeconds(1.5f);
		Application.LoadLevel("won");				
	
	}
	/// <summary>
	/// result starts this on every frame of a loss, so several can be pending at once. Each spawns
	/// Lose only if no object tagged lose exists at that moment.
	/// </summary>
	public IEnumerator WaitLose()
	{
		yield return new WaitForSeconds(1.5f);
		if(!(GameObject.FindWithTag("lose"))){
			Instantiate(Lose,spawn[2].position,transform.rotation);
		}
	}	
		
	void result(){
		// This runs every frame once GameOver is set and rewrites the same keys; money is stored
		// only on a win.
		if (GameOver){			
			if(IsWin){		
				PlayerPrefs.SetInt("CurrentLv",CurrentLvMap);//maplv							
				PlayerPrefs.SetInt("nextLv",Lvsubmap);
				PlayerPrefs.SetInt("MoneyState",gotmoneyState);
				PlayerPrefs.SetInt("scoreState",gotscoreState);
				PlayerPrefs.SetInt("killState",killState);					
			}else{
				StartCoroutine(WaitLose());				
				PlayerPrefs.SetInt("CurrentLv",CurrentLvMap);//maplv
				PlayerPrefs.SetInt("nextLv",Lvsubmap);
				PlayerPrefs.SetInt("scoreState",gotscoreState);
				PlayerPrefs.SetInt("killState",killState);							
			}
		}
	}	
	
	
	void OnGUI(){
	}
}
