/*
 * Options screen that edits music volume, effect volume and a two-way control choice. Awake loads
 * the saved values, falling back to the field defaults. OnGUI draws a toolbar and two labeled
 * sliders. OK writes the three values to PlayerPrefs and returns to title, and Reset asks for
 * confirmation before deleting all saved preferences.
 */
using UnityEngine;

[System.Serializable]
public class option : MonoBehaviour {

	
	
	  public float musicvalume = 0.7f;       
      public float effectvalume = 0.7f;

      public int toolbarInt = 0;
		public string[] toolbarStrings = {"Tile", "Button"};
		
		public bool reset;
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
        
		// Returns the selected index, 0 for Tile or 1 for Button, which OK stores as saveCtr.
		toolbarInt = GUI.Toolbar (scaledRect(customWidth-600,(customHeight-330),300,100),toolbarInt, toolbarStrings);
		
		musicvalume = LabelSlider(scaledRect(customWidth-900,(customHeight-400),300,100),musicvalume,1.0f, "Music");
        effectvalume  = LabelSlider(scaledRect(customWidth-900,(customHeight-450),300,100),effectvalume,1.0f, "Effect");
		GUI.Label(scaledRect(customWidth-900,(customHeight-300),300,100),"Control :");
		
		   // Slider and toolbar changes reach PlayerPrefs only through this button.
		   if(GUI.Button(scaledRect((customWidth-150),(customHeight-150),100,100),"OK")){
		   PlayerPrefs.SetInt("saveCtr", toolbarInt);
		   PlayerPrefs.SetFloat("musicvalume", musicvalume);
		   PlayerPrefs.SetFloat("effectvalume", effectvalume);
			Application.LoadLevel("title");
		   }
		   if(GUI.Button(scaledRect(customWidth-900,(customHeight-200),200,100),"Reset")){
		        reset = true;
		   }
		   // reset persists across OnGUI calls, so Yes and No stay visible until one of them is
		   // pressed.
		   if(reset)
		   {
		   if(GUI.Button(scaledRect(customWidth-600,(customHeight-200),100,100),"Yes")){
		   // Removes every PlayerPrefs key, including progress keys such as skiplv and SubMission
		   // read by other screens.
		   PlayerPrefs.DeleteAll();
		   reset = false;
		   Application.LoadLevel("title");
				  }
		    if(GUI.Button(scaledRect(customWidth-400,(customHeight-200),100,100),"No")){
		   
		   reset = false;
		   }
		   }
	
    }
	/// <summary>
	/// Draws the label in screenRect and the slider in a rect of the same size directly to its
	/// right. The returned value lies between 0 and sliderMaxValue.
	/// </summary>
	float LabelSlider(Rect screenRect, float sliderValue, float sliderMaxValue, string labelText)
   {
   GUI.Label (screenRect, labelText);
   screenRect.x += screenRect.width;
   sliderValue = GUI.HorizontalSlider (screenRect, sliderValue, 0.0f, sliderMaxValue);
   return sliderValue;
   }
	void Awake () {
	// Keys not yet saved fall back to the current field values, here 0 for the toolbar and 0.7 for
	// both volumes.
	toolbarInt = PlayerPrefs.GetInt("saveCtr", toolbarInt);
	musicvalume = PlayerPrefs.GetFloat("musicvalume", musicvalume);
	effectvalume = PlayerPrefs.GetFloat("effectvalume", effectvalume);
	}
}
