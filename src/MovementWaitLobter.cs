using UnityEngine;
 
public class MovementWaitLobter : MonoBehaviour {
	public float speed;
	GameObject player;
	void Awake()
	{
	}
	
	// Update is called once per frame
	void Update () {
		//vertical move when start
		if(transform.position.z > 35){
			// Moves only while z exceeds 35, then stays where it stopped.
			transform.Translate(Vector3.forward * speed * Time.deltaTime);
		}
	}
	
}
