using UnityEngine;
 
public class MovementWaitEnemy : MonoBehaviour {
	public float speed;
	//shot
	public float lastShot;
	public float machineFreq=1f;
	//shot target
	public GameObject typeammo;
	GameObject player;
	public int direction;
	public float timecount;
	public float timer;
	// Use this for initialization
	void Start () {
	timecount = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		player = GameObject.FindWithTag("player");
		transform.Translate(Vector3.forward * speed * Time.deltaTime);
		// direction sets the speed used from the next frame on: 0 is slow, 1 is fast, 2 is
		// stopped.
		switch (direction)
		{
			case 0:
				speed = 3;
			break;
			case 1:
				speed = 6;
			break;
			case 2:
				speed = 0;
			break;
		}
		// Inside z 20 it stops and fires. After timer seconds from Start it moves on at speed 6
		// and keeps firing.
		if(transform.position.z <= 20){
			direction = 2;
			if(Time.time - timecount > timer){
				direction = 1;
			}
			attack();//call for shot
		}else{
			//when far not shot
			transform.LookAt(player.transform);
		}
	}
	void attack(){
		if(Time.time > lastShot + machineFreq){
			Fire();//shot form this point
		}
	}
	void Fire(){
		transform.LookAt(player.transform);//looking player
		lastShot = Time.time;
		Instantiate(typeammo,transform.position,transform.rotation);
	}
	
}
