/*
 * Map screen buttons. Leaving for the title or the store first shows the Loading overlay, and the
 * scene loads 1.5 seconds later through Invoke.
 */
using UnityEngine;

public class MapCode : MonoBehaviour {
	public GameObject[] state;		
	public GameObject cam;			
	public GameObject shop;	
	public GameObject Loading;	
	void Start () {
		Loading.SetActiveRecursively(false);
	}
	
	void Update () {				
	}	
	public void OnBack(){
		Loading.SetActiveRecursively(true);
		Invoke("BackMenu",1.5f);
	}	
	void OnShop(){
		Loading.SetActiveRecursively(true);
		Invoke("OnShopEnter", 1.5f);
	}
	void OnShopEnter(){
		Application.LoadLevel("store");
	}
	void BackMenu()
	{
		Application.LoadLevel("title");		
	}
	void TabState1 () {
		// Only stores 0 under speedmap; no scene is loaded.
		PlayerPrefs.SetFloat("speedmap",0);				
	}
	void TabState2 () {			
	}		
}
