/*
 * A pickup for the object tagged player. On contact it adds its Score and money to the static
 * totals of both stage controllers, spawns its sound and effect, and then removes itself.
 */
using UnityEngine;

public class HelpMan : MonoBehaviour {		
	public GameObject Eff;
	public GameObject SoundEff;
	public int Score;
	public int money;
	void Start () 
    {
    }
	void Update () 
    {
    }
    void OnTriggerEnter(Collider col) 
    {
    	if(col.gameObject.tag == "player"){			
			GamePlayControllerBoss1.gotscoreState += Score;
			GamePlayControllerBoss1.gotmoneyState += money;		
			
			GamePlayController.gotscoreState += Score;
			GamePlayController.gotmoneyState += money;						
			
			Instantiate(SoundEff,transform.position,transform.rotation);							
			Instantiate(Eff,transform.position,transform.rotation);			
			
			Destroy(gameObject);
		}
    }
}
