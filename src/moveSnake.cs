using UnityEngine;

[System.Serializable]
public class moveSnake : MonoBehaviour {

	public int spacex;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 position = transform.position;
		// Sets an absolute x between -spacex and +spacex, ignoring the starting x.
		position.x = Mathf.Sin(1 + Time.time) * spacex;
		transform.position = position;
	
	}
}
