/*
 * A pickup that, on contact with the player, sends getnuke with 1, spawns its sound and effect
 * objects, and destroys itself.
 */
using UnityEngine;

public class ItemNuke : MonoBehaviour 
{		
	public GameObject SoundEff;
	public GameObject Eff;	
	void Start () 
	{			
    }
	void Update () 
    {
    }
    void OnTriggerEnter(Collider col) 
    {
        if (col.gameObject.tag == "player")
        {
            col.SendMessage("getnuke",1);
			Instantiate(SoundEff,transform.position,transform.rotation);			
			Instantiate(Eff,transform.position,transform.rotation);			
			Destroy(gameObject);
        }
    }
}
