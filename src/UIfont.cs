using UnityEngine;

/// <summary>
/// Only holds a UILabel reference in _ff.
/// </summary>
public class UIfont : MonoBehaviour {

	public UILabel	_ff;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
