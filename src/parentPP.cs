using UnityEngine;

[System.Serializable]
public class parentPP : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
    // Re-parents to the player every frame; throws if no object is tagged "player".
    GameObject _player = GameObject.FindWithTag("player");
    transform.parent = _player.transform;
	}
}
