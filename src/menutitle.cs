/*
 * Title screen GUI with two states. First it shows start, shop and option buttons. Start goes
 * straight to the map once skiplv has been saved as 1; otherwise it switches to a difficulty
 * panel. Picking a difficulty sets Choose and saves skiplv as 1, and the switch at the end of the
 * same OnGUI call loads the map. The third choice is drawn only when clearNor is set.
 */
using UnityEngine;

[System.Serializable]
public class menutitle : MonoBehaviour {
	public Texture BGTitle;
	public int Choose;
    public bool chooseLevel;
    public bool clearNor;
    public int skip;
	public GUISkin guiskinTitle;
	void Awake(){
		// A missing key reads as 0, so the first start shows the difficulty panel.
		skip = PlayerPrefs.GetInt("skiplv");
	}
	
	// Update is called once per frame
	void Update () {
	}
	
		public static float customWidth = 1024;
		public static float customHeight = 768;
	
		public static Rect scaledRect(float x, float y, float width, float height){
			 x = x * Screen.width / customWidth;
			 y = y * Screen.height / customHeight;
			 width = width * Screen.width / customWidth;
			 height = height * Screen.height / customHeight;
			Rect r = new Rect(x, y, width, height);
			return r;
		}


   void OnGUI () {
	       GUI.skin = guiskinTitle;	
          GUI.Label(scaledRect((0),(0),customWidth,customHeight),BGTitle);
	   
		   if(!chooseLevel){
		   // The y of 768-232-468 puts this button 68 design units from the top. The shop and
		   // option buttons sit at 218 and 378.
		   if(GUI.Button(scaledRect((customWidth-495),(customHeight-232-468),490,148),"","start")){
		   	if(skip != 1)	chooseLevel = true;
			else Application.LoadLevel("map");

		   }
		   if(GUI.Button(scaledRect((customWidth-500),(customHeight-232-318),490,148),"","shop")){
		   Application.LoadLevel("challenge");
		   }
		   if(GUI.Button(scaledRect((customWidth-495),(customHeight-232-158),490,148),"","option")){
		   Application.LoadLevel("option");
		   }
			GUI.Box (scaledRect(customWidth-410,(customHeight-735),309,195),"","blade");
			GUI.Box (scaledRect(customWidth-365,(customHeight-673),234,88),"","startText");
		} else
		{
		   if(GUI.Button(scaledRect(customWidth/2-100,(customHeight-500),200,100),"Easy"))
		   {
		   Choose = 1;
		   skip = 1;
		   PlayerPrefs.SetInt("skiplv",skip);
		   }
		   if(GUI.Button(scaledRect(customWidth/2-150,(customHeight-350),300,100),"Normal"))
		   {
		   Choose = 2;
		   skip = 1;
		   PlayerPrefs.SetInt("skiplv",skip);
		   }
		   if(clearNor){
		   if(GUI.Button(scaledRect(customWidth/2-100,(customHeight-200),200,100),"Hrad"))
		   {
		   Choose = 3;
		   skip = 1;
		   PlayerPrefs.SetInt("skiplv",skip);
		   }
		   }
		   
		}
		// All three choices load the same scene. With Choose at its default 0, nothing loads until
		// a difficulty button is pressed.
		switch(Choose)
		{
			case 1:
			Application.LoadLevel("map");
			break;
			case 2:
			Application.LoadLevel("map");
			break;
			case 3:
			Application.LoadLevel("map");
			break;
		}
	}
}
