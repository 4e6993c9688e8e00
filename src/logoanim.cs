using UnityEngine;

[System.Serializable]
public class logoanim : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// CancelOnInput lets any touch skip the movie. This runs on handheld platforms only.
		Handheld.PlayFullScreenMovie("bralevo_logo640x480.mp4",Color.black,FullScreenMovieControlMode.CancelOnInput);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
