/*
 * Loads the tutor scene when its tutor method is called.
 */
using UnityEngine;

public class TutorScPage : MonoBehaviour {

	
	void tutor(){
		Application.LoadLevel("tutor");
	}
}
