using UnityEngine;

/// <summary>
/// Keeps the UIButtonMessage target pointed at the current player.
/// </summary>
public class FindPlayer : MonoBehaviour {
	public UIButtonMessage _scriptMess;
	public string _name;
	// Use this for initialization
	void Start () {
	_name = gameObject.name;
	// GameObject.Find returns the first object with this name, which may be a different object if
	// names repeat.
	_scriptMess = GameObject.Find(_name).GetComponent<UIButtonMessage>();
	}
	
	// Update is called once per frame
	void Update () {
	// Refreshed every frame so a newly spawned player is picked up. The target is null while no
	// object is tagged "player".
	_scriptMess.target = GameObject.FindWithTag("player");
	}
}
