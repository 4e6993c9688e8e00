/*
 * Acts as a spinning smash-weapon pickup. Start reads LvSmash and, for levels 1 to 3, parents
 * item[level - 1] under this object as its visible model. On player contact it spawns sound and
 * effect objects, sends Weaponnumber 4 and smashlv with the level, and destroys itself. A level of
 * 0 or below sends Weaponnumber with no argument and skips smashlv.
 */
using UnityEngine;

public class itemBulletSmash : MonoBehaviour {
	public int lvGun;
	public GameObject[] item;
		public GameObject SoundEff;
		public GameObject Eff;

		public float speed = 5.0f;
		// Use this for initialization
		void Start () {
	
		// An unsaved key gives 0, so no child model is shown.
		lvGun = PlayerPrefs.GetInt("LvSmash");
		if (lvGun == 1) {
					GameObject obj = Instantiate (item[0], transform.position , transform.rotation) as GameObject;
		obj.transform.parent = transform;
		}
		if (lvGun == 2) {
					GameObject obj2 = Instantiate (item[1],transform.position,transform.rotation) as GameObject;
		obj2.transform.parent = transform;
		}
		if (lvGun == 3) {
					GameObject obj3 = Instantiate (item[2],transform.position,transform.rotation) as GameObject;
		obj3.transform.parent = transform;
		}
		}
		// Update is called once per frame
		void Update () {
		// Turns by a fixed 3 degrees each frame.
		transform.Rotate (Vector3.down  *3);
		}
		void  OnTriggerEnter ( Collider   obj  )
		{
		if (obj.gameObject.tag == "player"){
		GameObject player = GameObject.FindWithTag("player");
		Instantiate(SoundEff,transform.position,transform.rotation);
		Instantiate(Eff,transform.position,transform.rotation);
		
		if(lvGun >=1)
			player.SendMessage("Weaponnumber",4);
		else
			player.SendMessage("Weaponnumber");


		if(lvGun == 1)
			player.SendMessage("smashlv",1);
		else if(lvGun == 2)
			player.SendMessage("smashlv",2);
		else if(lvGun == 3)
			player.SendMessage("smashlv",3);

	
			
			
			Destroy(gameObject);
		}
			}
		}
