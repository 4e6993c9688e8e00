using UnityEngine;

[System.Serializable]
public class moveSnake : MonoBehaviour {

	public int spacex;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		float X = Mathf.Sin(1 + Time.time) * spacex;
		Vector3 position = transform.position;
		position.x = X;
		transform.position = position;
	
	}
}
