/*
 * Acts as a spinning laser pickup whose model comes from the saved LvLaser level, picked from item
 * by index level minus one. On contact with the player it spawns effect and sound objects, sends
 * Weaponnumber 2, then laserlv with the level, and destroys itself. A level of 0 or below sends
 * Weaponnumber without a value and no laserlv.
 */
using UnityEngine;

public class itemAmmoLaser1 : MonoBehaviour {
	public GameObject SoundEff;
	public GameObject Eff;
	public int lvGun;
	public GameObject[] item;

		public float speed = 5.0f;
		// Use this for initialization
		void Start () {
		

		// A missing key reads as 0, which leaves the pickup without a child model.
		lvGun = PlayerPrefs.GetInt("LvLaser");
		if (lvGun == 1) {
					GameObject obj = Instantiate (item[0],transform.position, transform.rotation) as GameObject;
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
		// Spins 3 degrees per frame, regardless of the speed field.
		transform.Rotate (Vector3.down  *3);
		}
		void  OnTriggerEnter ( Collider   obj  )
		{
		if (obj.gameObject.tag == "player"){
		GameObject player = GameObject.FindWithTag("player");
		Instantiate(Eff,transform.position,transform.rotation);
		Instantiate(SoundEff,transform.position,transform.rotation);
		if(lvGun >=1)
			player.SendMessage("Weaponnumber",2);
		else
			player.SendMessage("Weaponnumber");

		if(lvGun == 1)
			player.SendMessage("laserlv",1);
		else if(lvGun == 2)
			player.SendMessage("laserlv",2);
		else if(lvGun == 3)
			player.SendMessage("laserlv",3);


		Destroy(gameObject);
		}
		}
		}
