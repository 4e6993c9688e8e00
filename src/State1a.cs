/*
 * Draws a floating "State1" label over this object and, after a double tap selects it, opens a
 * centered panel of ten stage-1 slots. Slot n is a button when the saved progress SubMission is at
 * least n, and a locked box otherwise. Clicking an unlocked slot sets Subms, which picks the scene
 * name in mission and draws a highlight. ">>>" loads that scene and "X" closes the panel. cam is
 * sent "Disscript" with 0 when the panel opens and 1 when it closes.
 */
using UnityEngine;

[System.Serializable]
public class State1a : MonoBehaviour {

	/// <summary>
	/// Highest unlocked slot. Start replaces the inspector value with the saved one.
	/// </summary>
	public  int SubMission   = 1;
	public  GUIStyle selectGUI ;
	public  GUIStyle guiskin ;
	public  GUIStyle guiskinMission ;
	public  GUIStyle guiskinMask ;
	public  GUIStyle BGSt1 ;
	public  GUIStyle guiskinlock ;
	/// <summary>
	/// Scene that "&gt;&gt;&gt;" loads. It keeps this initial name until an unlocked slot has been
	/// chosen.
	/// </summary>
	public  string mission = "lv1-1"  ;
	public  bool SubMissionShow ;
	public  GameObject cam ;
	/// <summary>
	/// Clicked slot, from 1 to 10. Its default of 0 means no slot is chosen.
	/// </summary>
	public  int Subms ;
	[System.NonSerialized]
	public static float customWidth  = 1024;
	[System.NonSerialized]
	public static float customHeight = 768;

	/// <summary>
	/// Converts design coordinates to screen pixels. For example, (100,150,100,100) on a 2048x1536
	/// screen becomes (200,300,200,200).
	/// </summary>
	public static Rect  scaledRect ( float x ,  float y ,  float width ,  float height  ) {
		x = x * Screen.width  / customWidth;
		y = y * Screen.height / customHeight;
		width  = width * Screen.width  / customWidth;
		height = height * Screen.height / customHeight;
		
		var rect = new Rect(x,y,width,height);
		
		return rect;
	}

	public virtual void  Start (){
		// The default of 1 unlocks slot 1-1 when nothing has been saved yet.
		SubMission = PlayerPrefs.GetInt("SubMission" ,1);
	}

	public virtual void  Update (){
		Mission();
		TapSelect();
	}

	public virtual void  OnGUI (){
		var point  = Camera.current.WorldToScreenPoint(transform.position);
		// WorldToScreenPoint measures y from the bottom of the screen, while GUI measures from the
		// top, so y is flipped here.
		point.y = Screen.height - (point.y + 1);
		// The label spans 25 to 100 pixels above the object. The 700x700 mask fills the area
		// directly above it, and both are centered horizontally.
		var rect = new Rect(point.x - 75,point.y - 100,150,75);
		var rectMask = new Rect(point.x - 350,point.y - 700,700,700);
		
		GUI.Label(rect ,"State1",guiskin);
		GUI.Label(rectMask,"State1",guiskinMask);

		if (SubMissionShow) {

			// The 800x600 design-space group is centered, with its origin at 112,84 on a 1024x768
			// screen. Rects inside it are relative to that origin, and the background covers only
			// the top 500.
			GUI.BeginGroup (scaledRect (customWidth / 2 - 400, customHeight / 2 - 300 , 800,600));
			GUI.Box (scaledRect (0, 0,800 ,500), "State1",BGSt1);

			//1줄
		
			if(SubMission >= 1){
				// Every slot follows this pattern. With SubMission 3, slots 1-1 to 1-3 are buttons
				// and 1-4 onward are locked boxes.
				if (GUI.Button(scaledRect (100,150,100,100),"1-1",guiskinMission)){
					Subms = 1;
				}
			}else{
				//잠금표시
				GUI.Box(scaledRect(100,150,100,100) , "1-1", guiskinlock);
			}
			
			if(SubMission >= 2){
				if (GUI.Button(scaledRect (225,150,100,100),"1-2",guiskinMission)){
					Subms = 2;
				}
			}else{
				//잠금표시
				GUI.Box(scaledRect(225,150,100,100) , "1-2", guiskinlock);
			}
			
			if(SubMission >= 3)	{
				if (GUI.Button(scaledRect (350,150,100,100),"1-3",guiskinMission)){
					Subms = 3;
				}
			}else{
				//잠금표시
				GUI.Box(scaledRect(350,150,100,100) , "1-3", guiskinlock);
			}
			
			if(SubMission >= 4){
				if (GUI.Button(scaledRect (475,150,100,100),"1-4",guiskinMission)){
					Subms = 4;
				}
			}else{
				//잠금표시
				GUI.Box(scaledRect(475,150,100,100) , "1-4", guiskinlock);
			}
			
			if(SubMission >= 5){
				if (GUI.Button(scaledRect (600,150,100,100),"1-5",guiskinMission)){
					Subms = 5;
				}
			}else{
				//잠금표시
				GUI.Box(scaledRect(600,150,100,100) , "1-5", guiskinlock);
			}
		
			//2줄
			if(SubMission >= 6){
				if (GUI.Button(scaledRect (100,300,100,100),"1-6",guiskinMission)){
					Subms = 6;
				}}else{
					//잠금표시
					GUI.Box(scaledRect(100,300,100,100) , "1-6", guiskinlock);
				}
			
			if(SubMission >= 7){
				if (GUI.Button(scaledRect (225,300,100,100),"1-7",guiskinMission)){
					Subms = 7;
				}
			}else{
				//잠금표시
				GUI.Box(scaledRect(225,300,100,100) , "1-7", guiskinlock);
			}
			
			if(SubMission >= 8){
				if (GUI.Button(scaledRect (350,300,100,100),"1-8",guiskinMission)){
					Subms = 8;
				}
			}else{
				//잠금표시
				GUI.Box(scaledRect(350,300,100,100) , "1-8", guiskinlock);
			}
			
			if(SubMission >= 9){
				if (GUI.Button(scaledRect (475,300,100,100),"1-9",guiskinMission)){
					Subms = 9;
				}
			}else{
				//잠금표시
				GUI.Box(scaledRect(475,300,100,100) , "1-9", guiskinlock);
			}
			
			if(SubMission >= 10){
				if (GUI.Button(scaledRect (600,300,100,100),"Boss1",guiskinMission)){
					Subms = 10;
				}
			}else{
				//잠금표시
				GUI.Box(scaledRect(600,300,100,100) , "Boss1", guiskinlock);
			}

			
			
			//미션 고르는곳..
			if (Subms == 1 && SubMission >= 1)	{
				// Each case repeats the unlock test, so mission changes only for an unlocked slot.
				// The highlight is drawn after the buttons so it lies over the chosen one.
				mission = "M1-1";
				GUI.Box(scaledRect (100,150,100,100), "", selectGUI);
			}
			if (Subms == 2 && SubMission >=2){
				mission = "M1-2";
				GUI.Box(scaledRect (225,150,100,100), "", selectGUI);
			}
			if (Subms == 3 && SubMission >= 3)	{
				mission = "M1-3";
				GUI.Box(scaledRect (350,150,100,100), "", selectGUI);
			}
			if (Subms == 4 && SubMission >= 4){
				mission = "M1-4";
				GUI.Box(scaledRect (475,150,100,100), "", selectGUI);
			}
			if (Subms == 5 && SubMission >= 5){
				mission = "M1-5";
				GUI.Box(scaledRect (600,150,100,100), "", selectGUI);
			}
			if (Subms == 6 && SubMission >= 6){
				mission = "M1-6";
				GUI.Box(scaledRect (100,300,100,100), "", selectGUI);
			}
			if (Subms == 7 && SubMission >= 7){
				mission = "M1-7";
				GUI.Box(scaledRect (225,300,100,100), "", selectGUI);
			}
			if (Subms == 8 && SubMission >= 8){
				mission = "M1-8";
				GUI.Box(scaledRect (350,300,100,100), "", selectGUI);
			}
			if (Subms == 9 && SubMission >= 9){
				mission = "M1-9";
				GUI.Box(scaledRect (475,300,100,100), "", selectGUI);
			}
			if (Subms == 10 && SubMission >= 10){
				mission = "M1-10";
				GUI.Box(scaledRect (600,300,100,100), "", selectGUI);
			}
			
			
			//미션 선택
			if (GUI.Button(scaledRect (700,400,100,100),">>>")){
				// Pressing this before any slot is chosen loads the initial "lv1-1".
				Application.LoadLevel (mission);
			}
			if (GUI.Button(scaledRect(700,0,100,100),"X")){
				SubMissionShow = false;
				// This 1 pairs with the 0 that Selected sent when the panel opened.
				cam.SendMessage("Disscript" ,1);
			}
			GUI.EndGroup ();
		}
	}

	public virtual void  TapSelect (){
		// Only touches that begin this frame count. A raycast hit with tapCount of 2 or more sends
		// Selected to whatever object was hit, which may be another stage. Each instance of this
		// script raycasts on its own, so the hit object gets Selected once per instance.
		for (int i = 0 ; i < Input.touchCount ; ++i){
			if (Input.touches[i].phase == TouchPhase.Began) {
				var  ray =  Camera.main.ScreenPointToRay(Input.touches[i].position);
				RaycastHit hit ;
				if (Physics.Raycast(ray,out hit)){
					if (Input.touches[i].tapCount >= 2)hit.transform.SendMessage("Selected");
				}
			}
		}
	}

	public virtual void  Selected (){
		cam.SendMessage("Disscript" ,0);
		SubMissionShow = true;
	}
	
	public virtual void  Mission (){
		// Only logs the chosen slot, and slot 1 returns without logging.
		if(Subms == 1)return;
		if(Subms == 2)Debug.Log("2");
		if(Subms == 3)Debug.Log("3");
		if(Subms == 4)Debug.Log("4");
		if(Subms == 5)Debug.Log("5");
		if(Subms == 6)Debug.Log("6");
		if(Subms == 7)Debug.Log("7");
		if(Subms == 8)Debug.Log("8");
		if(Subms == 9)Debug.Log("9");
		if(Subms == 10)Debug.Log("10");
	}

}
