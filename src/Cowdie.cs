using UnityEngine;

public class Cowdie : MonoBehaviour {
	public GameObject Effdie;
	public Transform dieTri;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Only 1 spawns the death effect; other values are ignored.
	/// </summary>
	void die (int di) {
		if (di == 1){
			Instantiate(Effdie,dieTri.position,transform.rotation);
			Destroy(gameObject);
		}
	}
}
