using UnityEngine;

public class locked : MonoBehaviour {
public GameObject map;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Sends Disscript 1 for 1 and Disscript 0 for 2; other values send nothing.
	/// </summary>
	void Disscript2 ( int close2 ){
		if(close2 ==1)
		map.SendMessage("Disscript",1);
		if(close2 ==2)
		map.SendMessage("Disscript",0);
		}
}
