/*
 * Each spwan call advances mission and instantiates one subMS prefab at this object's x and y with
 * deploy's z, cycling through indices 2, 0, 1, 2, 0, 1 and so on. The sp argument is ignored, and
 * subMS needs at least three entries.
 */
using UnityEngine;
public class SpwanState : MonoBehaviour {
	public int mission;//mission
	public Transform deploy;//spwan point
	public GameObject[] subMS;//sub mission
	// Use this for initialization
	void Start () {
		mission=0;
	}
	
	// Update is called once per frame
	void Update () {
	}
	void spwan(int sp){
		++mission;
		if(mission==1){
			Instantiate(subMS[2], new Vector3(this.transform.position.x,
					this.transform.position.y, deploy.position.z), this.transform.rotation);
		}else if(mission==2){
			Instantiate(subMS[0], new Vector3(this.transform.position.x,
					this.transform.position.y, deploy.position.z), this.transform.rotation);
		}else if(mission==3){
			Instantiate(subMS[1], new Vector3(this.transform.position.x,
					this.transform.position.y, deploy.position.z), this.transform.rotation);
		}else if(mission>3){
			Instantiate(subMS[2], new Vector3(this.transform.position.x,
					this.transform.position.y, deploy.position.z), this.transform.rotation);
			mission=1;
		}
	}
}
