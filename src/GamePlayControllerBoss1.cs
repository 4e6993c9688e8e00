/*
 * Runs the boss stage on a fixed timeline. After a 3 second countdown, timegame counts real
 * seconds, and at set whole seconds the stage drops weapon pickups, spawns five-monster waves,
 * shows a warning and finally spawns the boss at pointBoss. It also sets the scroll speed from
 * which enemies exist, shows the score and unlocks tap powers by kills. Once GameOver is set,
 * OnGUI writes the run's totals to PlayerPrefs. The score, money, kill and win values are statics
 * that other scripts raise.
 */
using UnityEngine;
using System.Collections;

public class GamePlayControllerBoss1 : MonoBehaviour 
{
	public GameObject[] itemGun;	
	public Transform pointBoss;	
	public GameObject[] warning;
	public UILabel _score;
	public GameObject Goal;
	public GameObject Lose;	
	public GameObject number;
	public Transform targetNum;			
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
	/// <summary>
	/// Unlike in the normal stage controller, the meter and intMon are kept per instance here, not
	/// as statics.
	/// </summary>
	private float countMeter=0;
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
	public bool intMon = true;		
	private int weaponMachine=0;
	public int weaponLaser=0;
	public int weaponBomb=0;
	public int weaponSmash=0;	
	public int moneyall=0;		
	void Awake () 
	{					
		Destroy (GameObject.Find ("joy"));
		Destroy (GameObject.Find ("Joy"));
		Destroy (GameObject.Find ("ButtonFire"));
		Destroy (GameObject.Find ("BTfire"));		
		
		moneyall = PlayerPrefs.GetInt("moneyall");	
		// Both warnings start hidden. warning[1] appears at second 35, and warning[0] appears with
		// the boss at second 40.
		warning[0].SetActiveRecursively(false);
		warning[1].active =false;
		Application.targetFrameRate=60;
		
		killall=0;
		// Update replaces this with the object tagged SpeedState before it is first used.
		State = GameObject.FindWithTag("state");
		CurrentLvMap=5;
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
		weaponMachine=PlayerPrefs.GetInt("LvMachine");
		weaponLaser=PlayerPrefs.GetInt("LvLaser");
		weaponBomb=PlayerPrefs.GetInt("LvBomb");
		weaponSmash=PlayerPrefs.GetInt("LvSmash");
		
		// The slots are 0 machine gun, 1 bomb, 2 smash and 3 laser. Each slot drops at the spawn
		// point with the same index.
		itemGun[0] = (GameObject)Resources.Load("Weas/item3way",typeof(GameObject));
		itemGun[1] = (GameObject)Resources.Load("Weas/itemBomb",typeof(GameObject));
		itemGun[2] = (GameObject)Resources.Load("Weas/itemSmash",typeof(GameObject));
		itemGun[3] = (GameObject)Resources.Load("Weas/itemLaser",typeof(GameObject));		
	}	
		
	void Start()
	{	
		// This runs once, after Awake has loaded all four slots, so a weapon whose saved level is
		// below 1 never drops.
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
		Instantiate(number,targetNum.position,number.transform.rotation);			
	}
	
	void  Update (){			
		State = GameObject.FindWithTag("SpeedState");
		
	    // Any enemy alive gives speed 2, a boss with no enemy gives 9, and neither gives 1.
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
		
		_score.text = gotscoreState.ToString();		
		
		// These thresholds are double those of the normal stage, and no skull is unlocked here.
		if(killall >= 10){
		 	TapPower[0].active=true;
		}				
		if(killall >= 20){
			TapPower[1].active=true;
		}				
		if(killall >= 30){
			TapPower[2].active=true;
		}				
		if(killall >= 40){
			TapPower[3].active=true;
		}
		
		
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
		
		// This is the whole seconds of play after the countdown, because gamestart adds plain
		// deltaTime. For example, timegame 10.4 gives startgame 10.
		startgame = Mathf.FloorToInt(timegame);		
		
   					
		// Each step needs its exact second plus the intMon value that the previous step left, and
		// then it flips that value. This makes each step fire on one frame only, even though
		// startgame holds the value for about a second. Trace: true at 2 becomes false, 5 sets
		// true, 10 false, 15 true, 20 false, 27 true, 35 false, 40 true. If a step's second passes
		// with no matching frame, intMon stays unflipped and the next step is skipped too.
		if (startgame == 2 && intMon == true) {						
			intMon = false;			
			if (itemGun[0]){
				Instantiate(itemGun[0],spawn[0].position,transform.rotation);
			}
			if (itemGun[1]){
				Instantiate(itemGun[1],spawn[1].position,transform.rotation);
			}
			if (itemGun[2]){
				Instantiate(itemGun[2],spawn[2].position,transform.rotation);
			}
			if (itemGun[3]){
				Instantiate(itemGun[3],spawn[3].position,transform.rotation);
			}
		} else if (startgame == 5 && intMon == false) {			        		
			intMon = true;			
			// Waves draw on Monster 0 to 3 across spawn points 0 to 4; Monster[5] appears only as
			// the boss at second 40.
			Instantiate(Monster[1], spawn[3].position, transform.rotation) ;		
			Instantiate(Monster[2], spawn[4].position, transform.rotation) ;
			Instantiate(Monster[0], spawn[1].position, transform.rotation) ;
			Instantiate(Monster[3], spawn[2].position, transform.rotation) ;			
			Instantiate(Monster[2], spawn[0].position, transform.rotation) ;			
		} else if (startgame == 10 && intMon == true) {			
			intMon = false;
			Instantiate(Monster[3], spawn[3].position, transform.rotation) ;			
			Instantiate(Monster[2], spawn[4].position, transform.rotation) ;
			Instantiate(Monster[0], spawn[1].position, transform.rotation) ;
			Instantiate(Monster[3], spawn[2].position, transform.rotation) ;			
			Instantiate(Monster[2], spawn[0].position, transform.rotation) ;
		} else if (startgame == 15 && intMon == false) {
			intMon = true;
			Instantiate(Monster[3], spawn[3].position, transform.rotation) ;			
			Instantiate(Monster[2], spawn[4].position, transform.rotation) ;
			Instantiate(Monster[0], spawn[1].position, transform.rotation) ;
			Instantiate(Monster[3], spawn[2].position, transform.rotation) ;			
			Instantiate(Monster[2], spawn[0].position, transform.rotation) ;
		} else if (startgame == 20 && intMon == true) {			
			intMon = false;
			Instantiate(Monster[3], spawn[3].position, transform.rotation) ;			
			Instantiate(Monster[2], spawn[4].position, transform.rotation) ;
			Instantiate(Monster[0], spawn[1].position, transform.rotation) ;
			Instantiate(Monster[3], spawn[2].position, transform.rotation) ;			
			Instantiate(Monster[2], spawn[0].position, transform.rotation) ;
		} else if (startgame == 27 && intMon == false) {			        			
			intMon = true;
			Instantiate(Monster[3], spawn[3].position, transform.rotation) ;			
			Instantiate(Monster[2], spawn[4].position, transform.rotation) ;
			Instantiate(Monster[0], spawn[1].position, transform.rotation) ;
			Instantiate(Monster[3], spawn[2].position, transform.rotation) ;			
			Instantiate(Monster[2], spawn[0].position, transform.rotation) ;			
		} else if (startgame == 35 && intMon == true) {
            intMon = false;	
			// The warning goes up together with a second round of pickups, five seconds before the
			// boss.
			warning[1].active =true;					
			 if (itemGun[0]){
				Instantiate(itemGun[0],spawn[0].position,transform.rotation);
			}
			if (itemGun[1]){
				Instantiate(itemGun[1],spawn[1].position,transform.rotation);
			}
			if (itemGun[2]){
				Instantiate(itemGun[2],spawn[2].position,transform.rotation);
			}
			if (itemGun[3]){
				Instantiate(itemGun[3],spawn[3].position,transform.rotation);
			}
		} else if (startgame == 40 && intMon == false) {				        	
			intMon = true;
			Destroy(warning[1].gameObject);
			warning[0].SetActiveRecursively(true);			
			 Instantiate(Monster[5], pointBoss.position, transform.rotation) ;					
		}
		
		// Ten distance units per whole meter; for example, countMeter 12 gives 120.
		countDis=countMeter*10;		
	}
	
	void gamestart(){
		// Unlike in the normal stage, this is not scaled by movement speed, so timeline seconds
		// match real seconds.
		timegame += Time.deltaTime ;
	}
		
	public IEnumerator WaitWon()
	{
		yield return new WaitForSeconds(1.5f);
		Application.LoadLevel("won");				
	
	}
	/// <summary>
	/// This is started again and again while a loss stands. It spawns Lose at spawn[2] only if no
	/// lose-tagged object exists at that moment.
	/// </summary>
	public IEnumerator WaitLose()
	{
		yield return new WaitForSeconds(1.5f);		
		if(!(GameObject.FindWithTag("lose"))){	
			Instantiate(Lose,spawn[2].position,transform.rotation);
		}
	}	
			
	void OnGUI(){
		
		// OnGUI can run several times per frame, so on a loss several WaitLose coroutines start
		// each frame and the keys are rewritten each time. Money is saved only on a win.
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
}
