using UnityEngine;

/// <summary>
/// Each frame re-finds the back-tagged objects, shop and backmenu. On screens with aspect 1.35 or
/// narrower, such as 4:3 at about 1.33, it sets them to fixed smaller scales; wider screens leave
/// them untouched.
/// </summary>
public class UIMap : MonoBehaviour {

		

	public GameObject[] back;

	GameObject shop;
	GameObject backmenu;


	public Vector3 axis;
	// Use this for initialization

	void Awake () {

		

	}

	
	// Update is called once per frame
	void Update () {



		back = GameObject.FindGameObjectsWithTag("back");
		shop = GameObject.Find("shop");
		backmenu = GameObject.Find("backmenu");




		if(camera.aspect <= 1.35)
		{
			shop.transform.localScale = new Vector3(0.73f, 1.29f, 1);
			backmenu.transform.localScale = new Vector3(0.5f, 0.87f, 1);
			
			for(int i=0;i<back.Length;i++)
			{
				back[i].transform.localScale = new Vector3(0.82f, 1.32f, 1);
				
			}


		}
		if(camera.aspect > 1.4 && camera.aspect <=1.6)
		{

		}
		
		if(camera.aspect > 1.6)
		{
		}


	}
}
