/*
 * Forwards a close code to map. Code 1 sends Disscript with 1, code 2 sends Disscript with 0, and
 * any other value sends nothing.
 */
using UnityEngine;

[System.Serializable]
public class lockeded : MonoBehaviour {

		public GameObject map;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void Disscriptx (int close)
	{

		if(close == 1)
		{
		   Debug.Log("1");
		   map.SendMessage("Disscript",1);
		}
		if(close == 2)
		{
		   Debug.Log("0");
		   map.SendMessage("Disscript",0);
		}
	}
}
