using UnityEngine;

/// <summary>
/// Each frame re-finds StoreMainPage and sets its x scale by aspect, from 1 at 3:2 up to 1.187
/// above 1.77, such as 16:9 at about 1.778. Aspects outside the listed ranges, like 4:3, keep the
/// current scale.
/// </summary>
public class UIShopandroid : MonoBehaviour {

	GameObject shopMenu;
	public Vector3 axis;
	// Use this for initialization
	void Start () {
		
	
	}
	
	// Update is called once per frame
	void Update ()
	{

		shopMenu = GameObject.Find("StoreMainPage");


		if(camera.aspect> 1.4f  &&  camera.aspect<= 1.5f)
		{

			shopMenu.transform.localScale = new Vector3(1 ,1 ,1);
		}
		if(camera.aspect == 1.6f)
		{
		
		shopMenu.transform.localScale = new Vector3(1.07f,1 ,1);
		}

		if(camera.aspect > 1.6f && camera.aspect <= 1.67f)
		{
		
			shopMenu.transform.localScale = new Vector3(1.112f,1 ,1);
		
		
		
		
		}
		if(camera.aspect > 1.7f && camera.aspect <= 1.76f)
		{
			
			shopMenu.transform.localScale = new Vector3(1.14f,1 ,1);
			
			
			
			
		}
		if(camera.aspect > 1.77f)
		{
			
			shopMenu.transform.localScale = new Vector3(1.187f,1 ,1);
			
			
			
			
		}

		
	}
}
