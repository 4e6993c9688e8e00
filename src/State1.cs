/*
 * Runs a map menu of five slots unlocked by the saved "SubMission" progress. Every frame, each
 * unlocked slot shows its CanState and hides its LockState, and a chosen slot that is also
 * unlocked shows its SelState flag and sets the scene name to "M1-1" through "M1-5". Selecting a
 * slot sets Subms, then after 0.6 s the menu hides itself and shows loading, and 1.5 s later the
 * chosen scene loads.
 */
using UnityEngine;

public class State1 : MonoBehaviour {
	public GameObject loading;
	public string mission="lv1-1";
	//show map subm
	public bool SubMissionShow;
	//camera zoom
	public GameObject cam;
	//mission when unpack
	int SubMission=1;
	public int Subms;//two or three set by pos camera
	//bg subm
	public GameObject BGState;
	//can touch?
	public GameObject[] CanState;
	//no touch...
	public GameObject[] LockState;
	//flag in map menu
	public GameObject[] SelState;
	
	void Awake () {
		// A missing key gives 1, so the first slot is open on a new save.
		SubMission = PlayerPrefs.GetInt("SubMission", 1);
		loading.SetActiveRecursively(false);
	}
	
	// Update is called once per frame
	void Update () {
		
		// Mission only logs the selected number and logs nothing for 1.
		Mission();
		
		// Slot i from 0 to 4 is open when SubMission is at least i + 1; for example, 3 opens slots
		// 0 to 2 and locks 3 and 4. The arrays need at least five entries.
		if(SubMission>=1){
			CanState[0].active=true;
			LockState[0].active=false;
		}else{
			CanState[0].active=false;
			LockState[0].active=true;
		}
		if(SubMission>=2){
			CanState[1].active=true;
			LockState[1].active=false;
		}else{
			CanState[1].active=false;
			LockState[1].active=true;
		}
		if(SubMission>=3){
			CanState[2].active=true;
			LockState[2].active=false;
		}else{
			CanState[2].active=false;
			LockState[2].active=true;
		}
		if(SubMission>=4){
			CanState[3].active=true;
			LockState[3].active=false;
		}else{
			CanState[3].active=false;
			LockState[3].active=true;
		}
		if(SubMission>=5){
			CanState[4].active=true;
			LockState[4].active=false;
		}else{
			CanState[4].active=false;
			LockState[4].active=true;
		}
		
		//Hide flag...
		
		if(Subms==1 && SubMission>=1){
			mission="M1-1";
			SelState[0].active=true;
		}else{
			SelState[0].active=false;
		}
		if(Subms==2 && SubMission>=2){
			mission="M1-2";
			SelState[1].active=true;
		}else{
			SelState[1].active=false;
		}
		if(Subms==3 && SubMission>=3){
			mission="M1-3";
			SelState[2].active=true;
		}else{
			SelState[2].active=false;
		}
		if(Subms==4 && SubMission>=4){
			mission="M1-4";
			SelState[3].active=true;
		}else{
			SelState[3].active=false;
		}
		if(Subms==5 && SubMission>=5){
			mission="M1-5";
			SelState[4].active=true;
		}else{
			SelState[4].active=false;
		}
	}
	void loadMission() {
		Application.LoadLevel(mission);
	}
	void P1() {
	}
	void Loaded() {
		gameObject.SetActiveRecursively(false);
		loading.SetActiveRecursively(true);
		Invoke("loadMission",1.5f);
	}
	/// <summary>
	/// The 0.6 s wait lets Update set mission and show the flag first, so a tap reaches the scene
	/// load about 2.1 s later.
	/// </summary>
	void WaitFlag() {
		Invoke("Loaded",0.6f);
	}
	void m1() {
		Subms=1;
		WaitFlag();
	}
	void m2() {
		Subms=2;
		WaitFlag();
	}
	void m3() {
		Subms=3;
		WaitFlag();
	}
	void m4() {
		Subms=4;
		WaitFlag();
	}
	void m5() {
		Subms=5;
		WaitFlag();
	}
	void m6() {
		Subms=6;
		WaitFlag();
	}
	void m7() {
		Subms=7;
		WaitFlag();
	}
	void m8() {
		Subms=8;
		WaitFlag();
	}
	void m9() {
		Subms=9;
		WaitFlag();
	}
	void m10() {
		Subms=10;
		WaitFlag();
	}
	/// <summary>
	/// Sets all ten SelState entries active, so the array needs ten; the next Update turns the
	/// first five back off unless one is the selected, unlocked slot.
	/// </summary>
	void uncheck(){
		mission = "M1-0";
		for(int i=0;i < 10;i++){
			SelState[i].active = true;
		}
	}
	void play() {
		// This loads mission at once, without the loading screen or delays.
		Application.LoadLevel(mission);
	}
	
	void close(){
		// Stores 0.1 under the "speedmap" preference.
		PlayerPrefs.SetFloat("speedmap",0.1f);
	}
	
	void Mission(){
		if(Subms == 1){
		}else if(Subms == 2){
			Debug.Log("2");
		}else if(Subms == 3){
			Debug.Log("3");
		}else if(Subms == 4){
			Debug.Log("4");
		}else if(Subms == 5){
			Debug.Log("5");
		}else if(Subms == 6){
			Debug.Log("6");
		}else if(Subms == 7){
			Debug.Log("7");
		}else if(Subms == 8){
			Debug.Log("8");
		}else if(Subms == 9){
			Debug.Log("9");
		}else if(Subms == 10){
			Debug.Log("10");
		}
	}
}
