using UnityEngine;

[System.Serializable]
public class roll : MonoBehaviour {
	
	public int speedRoll;
	public float speedRun;
	public int SubMission;
	public int Map;
	// Use this for initialization
	void Start () {
		SubMission = PlayerPrefs.GetInt("SubMission");
	}
	
	// Update is called once per frame
	void Update () {
		// Below Map, the collider stays off so nothing can hit it. speedRoll is degrees per second
		// and speedRun world units per second.
		if(SubMission >= Map)
		{
		collider.enabled = true;
		transform.Rotate(0,Time.deltaTime * speedRoll,0);
	    transform.Translate(Vector3.back * Time.deltaTime * speedRun,Space.World);
		}
		else collider.enabled = false;
	}
}
