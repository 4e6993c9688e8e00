using UnityEngine;

/// <summary>
/// Each frame re-finds StoreMainPage and sets its width by aspect band: 0.89 up to 1.35, 1 above
/// 1.4 up to 1.6, and 1.07 above 1.6. The z scale comes from axis.
/// </summary>
public class UIShop : MonoBehaviour {

	GameObject shopMenu;
	public Vector3 axis;
	// Use this for initialization
	void Start () {
		
	
	}
	
	// Update is called once per frame
	void Update ()
	{

		shopMenu = GameObject.Find("StoreMainPage");


		if(camera.aspect <= 1.35)
		{
		
			shopMenu.transform.localScale = new Vector3(0.89f,1 ,axis.z);
	
		}

		if(camera.aspect> 1.4 && camera.aspect <=1.6)
		{

			shopMenu.transform.localScale = new Vector3(1 ,1 ,axis.z);
		}


		if(camera.aspect > 1.6)
		{
		
			shopMenu.transform.localScale = new Vector3(1.07f,1 ,axis.z);



		}

		
	}
}
