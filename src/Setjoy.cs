/*
 * Shows joy only when the saved "saveCtr" is 0, which is the same value that keeps MovementShip
 * enabled, and hides it otherwise.
 */
using UnityEngine;
 
public class Setjoy : MonoBehaviour {
	public int close;
	public GameObject joy;
	// Use this for initialization
	void Awake () {
		close = PlayerPrefs.GetInt("saveCtr");
		if(close == 0){
			joy.SetActiveRecursively(true);
		}else{
			joy.SetActiveRecursively(false);
		}
	}
}
