using UnityEngine;

public class del : MonoBehaviour {
public GameObject df;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Touching a del-tagged trigger destroys df, which can be another object.
	/// </summary>
	void OnTriggerEnter( Collider other){
		if (other.gameObject.tag == "del"){
			Destroy(df.gameObject);
		}
	}
}
