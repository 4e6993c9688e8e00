using UnityEngine;

public class menu : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI(){
		// Drawn on every GUI pass at the top-left, 100 by 50 pixels.
		if (GUI.Button(new Rect(0, 0, 100, 50), "Story Mode")) {
		}
		
		}}
