using UnityEngine;

public class shopMenu : MonoBehaviour {
	public GameObject Loaded;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
		void  ModeShop (){
		Loaded.SetActiveRecursively(true);
			// Loaded shows first; store 1 loads 1.5 seconds later.
			Invoke("playshop",1.5f);
		}

		void playshop()
		{
		Application.LoadLevel("store 1");

		}
		
		void  RestoreItem (){


					
		}
}
