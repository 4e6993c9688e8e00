using UnityEngine;

[System.Serializable]
public class GUIitem : MonoBehaviour {


	/// <summary>
	/// Unity creates components itself; put setup in Awake or Start, not here.
	/// </summary>
	public GUIitem () {
                     
	}

	// Use this for initialization
	public void Start () {
		
	}
	
	// Update is called once per frame
	public void Update () {
		
	}
	
	public void OnGUI () {
	
	}
	
	
}
