/*
 * Test screen for sub-mission 10: Clear records 11 as reached progress in PlayerPrefs, and a
 * scaled Back button returns to the map.
 */
using UnityEngine;

[System.Serializable]
public class testlv10 : MonoBehaviour {
	public int mc=10;
	public int mp;
	[System.NonSerialized]
	public static float customWidth = 1024;
	
	//custom screen height
	[System.NonSerialized]
	public static float customHeight = 768;
	
	public static Rect scaledRect(float x, float y, float width, float height)
	{
		x = (x * Screen.width) / customWidth;
		y = (y * Screen.height) / customHeight;
		width = (width * Screen.width) / customWidth;
		height = (height * Screen.height) / customHeight;
		Rect r = new Rect(x, y, width, height);
		return r;
		
	}
	// Use this for initialization
	void Start () {
		// Saved progress, read once; 0 if the key was never written.
		mp=PlayerPrefs.GetInt("SubMission");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnGUI()
	{

		if(GUI.Button(scaledRect(customWidth-150,customHeight-150,100,100),"Back"))
			Application.LoadLevel("map");
		if(GUI.Button(new Rect(0,0,200,200),"Clear2")){
			
			mc=11;
			// Writes only when 11 exceeds the progress read at Start; with mp 12 it logs instead.
			// mp is not refreshed, so later clicks write again.
			if(mc>mp)
				PlayerPrefs.SetInt("SubMission",mc);
			else
				Debug.Log("Filed");
			
		}
		// Restores the level number each OnGUI pass, so 11 exists only during the click.
		mc=10;
	}
}
