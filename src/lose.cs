/*
 * Drives the lose screen from saved progress. Start reads the current level, next level, kills and
 * SubMission from PlayerPrefs. Update hides _next when the next level is 10, 20 and so on up to
 * 70. The message handlers load the store, the map or a level by build index.
 */
using UnityEngine;

[System.Serializable]
public class lose : MonoBehaviour {
	public int loadRestart;
	public int loadNextLv;
	public int score;
	public int kill;
	public int money;
	public GUIStyle textpatten;
	public int mc = 1;
	public int mp = 1;
	public GameObject _next;
void shopOpen()
{
Application.LoadLevel("store");
}

	// Use this for initialization
	void Start () {
		loadRestart = PlayerPrefs.GetInt("CurrentLv");
		loadNextLv = PlayerPrefs.GetInt("nextLv");
		kill = PlayerPrefs.GetInt("killState");
		mp = PlayerPrefs.GetInt("SubMission");
		
	}
	
	// Update is called once per frame
	void Update () {
// Any other value, including 0 when the key is missing, shows _next.
if(loadNextLv == 10)
{
_next.SetActiveRecursively(false);
} 
else if(loadNextLv == 20) 
{
_next.SetActiveRecursively(false);
} 
else if(loadNextLv == 30) 
{
_next.SetActiveRecursively(false);
}  
else if(loadNextLv == 40) 
{
_next.SetActiveRecursively(false);
} 
else if(loadNextLv == 50) 
{
_next.SetActiveRecursively(false);
} 
else if(loadNextLv == 60) 
{
_next.SetActiveRecursively(false);
} 
else if( loadNextLv == 70) 
{
_next.SetActiveRecursively(false);
} 
else _next.SetActiveRecursively(true);
	}

	
	void OnGUI () {
	
	}
   
	
	
	void next () {
		  Application.LoadLevel(loadRestart);
	}
	
	void map () {
		  Application.LoadLevel("map");
	}
	
	
	void OnRestart(){
		// Loads by build index. For example, CurrentLv 3 and nextLv 4 load index 6.
		Application.LoadLevel(loadRestart+loadNextLv -1);
	}
	
	
}
