using UnityEngine;

/// <summary>
/// Every handler below resets timeScale to 1, because it persists across scene loads and would
/// otherwise stay frozen.
/// </summary>
[System.Serializable]
public class pause : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void onPause () {
		    
	}
	
	void onResume () {
			Debug.Log("slidePause");
           Time.timeScale = 1;
	}
	
	void onRestart () {
		Time.timeScale = 1;
		Application.LoadLevel(Application.loadedLevel);
	}
	
	void onBack () {
		Time.timeScale = 1;
		Application.LoadLevel("map");
	}
	
	
	
}
