using UnityEngine;

public class CrocoSentHp : MonoBehaviour {

	public GameObject	_co;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// Relays every damage value it receives, unchanged, to _co.
	/// </summary>
	void	ApplyDamage(float damage){
		
		_co.SendMessage ("ApplyDamage", damage);
	}
}
