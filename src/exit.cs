/*
 * Survives scene loads and quits on Escape. Outside the finalsplash scene, the first quit is
 * cancelled and tried again after showSplashTimeout seconds.
 */
using UnityEngine;
using System.Collections;

public class exit : MonoBehaviour {
	
	private bool allowQuitting;
	public float showSplashTimeout = 2f;
	
	void Awake () {
		DontDestroyOnLoad(this);
	}
	
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)) Application.Quit();
	}
	
	void OnApplicationQuit () {
		if(Application.loadedLevelName.ToLower() != "finalsplash") {
			StartCoroutine("DelayedQuit");
		}
		
		// Cancels the quit request if the app wasn't ready to close
		if(!allowQuitting) {
			// allowQuitting is set only by DelayedQuit, so every quit request is cancelled until
			// that delay has passed.
			Application.CancelQuit();
		}
	}
	
	IEnumerator DelayedQuit () {
		yield return new WaitForSeconds(showSplashTimeout);
		allowQuitting = true;
		Application.Quit();
	}
}
