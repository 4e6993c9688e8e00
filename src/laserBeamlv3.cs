/*
 * A player laser that damages enemies, bosses and props, using the base damage plus the
 * damagestore bonus read at start. It keeps itself parented to the player object. Targets are hit
 * on entry and on every step they stay, with a spark effect each time. Entry on an enemy or a prop
 * also has a 10% chance to send EffectLaser.
 */
using UnityEngine;

[System.Serializable]
public class laserBeamlv3 : MonoBehaviour {

	public float damage = 1;
	public float damagepassive;
	public GameObject EffSparkMachine;
	public float startWidth = 0.5f;
	public int endWidth = 1;
	public Material aMaterial;
	public Transform gun;
	private LineRenderer line;
	public int ff;
	void Start () {
	damagepassive =  PlayerPrefs.GetFloat("damagestore");
	
	}
	
	void Update () {
	
	gun = GameObject.Find("LaserGun").transform;
    GameObject _player = GameObject.FindWithTag("player");
    // Re-parented every frame so the beam moves with whichever object currently has the player
    // tag.
    transform.parent = _player.transform;
	}
	
	void OnTriggerStay(Collider col)
	{
		if(col.gameObject.tag == "enemy" || col.gameObject.tag == "Boss" || col.gameObject.tag == "props")
		{
				col.SendMessage("ApplyDamage",damage+damagepassive);
				Instantiate(EffSparkMachine,col.transform.position,transform.rotation);
		}
		
	}
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "enemy" || col.gameObject.tag == "Boss" || col.gameObject.tag == "props")
		{
				col.SendMessage("ApplyDamage",damage+damagepassive);
				Instantiate(EffSparkMachine,col.transform.position,transform.rotation);
		}
		if(col.gameObject.tag == "enemy" || col.gameObject.tag =="props")
		{
			  // Integer Random.Range excludes the upper bound and returns 0 to 99, so values 0 to
			  // 9 give the 10% chance.
			  ff = Random.Range(0,100);
			  if(ff < 10)
			  col.SendMessage("EffectLaser",1);
		}
	}
}
