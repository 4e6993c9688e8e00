/*
 * Freezes time and mutes audio when the app pauses, and shows okd2 with its "slidePause1" slide.
 * Resume, restart and back each restore the volume.
 */
using System;
using UnityEngine;
using Random=UnityEngine.Random;
 
public class Pause : MonoBehaviour {
	public GameObject okd2;
	// Use this for initialization
	void Awake () {
	}
	// Use this for initialization
	void Start () {
	}
	
	void Update () {
	}
	
	void OnApplicationPause(bool paused) {
		GameObject pauseButton = GameObject.Find("ButtonPause");
		// This check runs before paused is tested, so time freezes while a "PopupRenew(Clone)"
		// exists even on resume.
		if(GameObject.Find("PopupRenew(Clone)")){
			Time.timeScale = 0;
		}
		
        if (paused) {
			okd2.SetActiveRecursively(true);
			okd2.animation.enabled = true;
			okd2.animation.Play("slidePause1");
            onPause();
        }
    }
	
	void onPause() {
	 	Time.timeScale = 0f;
		AudioListener.volume = 0;
	}
	
	void OnGUI() {
    }
	void onResume() {
		// Sending OnApplicationPause with false only reruns that popup check, because the paused
		// branch is skipped.
		SendMessage("OnApplicationPause", false);
		AudioListener.volume = 1;
		
		// Time stays frozen while either renew popup is open, and otherwise resumes at normal
		// speed.
		if(GameObject.Find("PopupRenew(Clone)") || GameObject.Find("PopupRenewNoGem(Clone)")){
			Time.timeScale = 0;
		}else{
			Time.timeScale = 1;
		}
	}
	
	void onRestart() {
		SendMessage("OnApplicationPause", false);
		Time.timeScale = 1;
		Application.LoadLevel (Application.loadedLevel);
		AudioListener.volume = 1;
	}
	
	void onBack() {
		SendMessage("OnApplicationPause", false);
		Time.timeScale = 1;
		Application.LoadLevel ("map");
		AudioListener.volume = 1;
	}
}
