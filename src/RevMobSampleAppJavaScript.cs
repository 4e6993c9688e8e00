/*
 * Starts a RevMob session in Awake with one app ID per platform key and turns on testing mode with
 * ads. It then draws a button that requests a fullscreen ad and logs each ad event callback.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class RevMobSampleAppJavaScript : MonoBehaviour {

	private Dictionary<string,string> APP_IDS = new Dictionary<string,string>();
	private RevMob revmob;
	
	public virtual void Awake () {
		APP_IDS["Android"] = "YOUR_ANDROID_APP_ID";
		APP_IDS["IOS"] = "YOUR_IOS_APP_ID";
		Debug.Log("[RevMob Sample App - JavaScript] Starting Session");
		this.revmob = RevMob.Start(APP_IDS, "GameObject");
		// Testing mode is set inside Awake, so it is already on before the first OnGUI can ask for
		// an ad.
		this.revmob.SetTestingMode(RevMob.Test.WITH_ADS);
	}
	
	public virtual void OnGUI () {
		if(GUI.Button(new Rect(20,20,300,50),"Show Fullscreen")) {
			// The button is drawn on every platform, but the ad is only requested when IsDevice
			// reports a device.
			if(this.revmob.IsDevice()) {
				Debug.Log("[RevMob Sample App - JavaScript] Show Fullscreen");
				this.revmob.ShowFullscreen();
			}
		}
	}
	
	/// <summary>
	/// Each of these callbacks receives the ad unit type but ignores it and only writes a log line.
	/// </summary>
	public virtual void AdDidReceive (object adUnitType) {
		Debug.Log("[RevMob Sample App - JavaScript] Ad did received");
	}
	
	public virtual void AdDidFail (object adUnitType) {
		Debug.Log("[RevMob Sample App - JavaScript] Ad did fail");
	}
	
	public virtual void AdDisplayed (object adUnitType) {
		Debug.Log("[RevMob Sample App - JavaScript] Ad displayed");
	}
	
	public virtual void UserClickedInTheAd (object adUnitType) {
		Debug.Log("[RevMob Sample App - JavaScript] Ad clicked");
	}
	
	public virtual void UserClosedTheAd (object adUnitType) {
		Debug.Log("[RevMob Sample App - JavaScript] Ad closed");
	}
}
