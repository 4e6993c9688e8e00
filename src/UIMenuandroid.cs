/*
 * Lays out the main menu by camera aspect in three bands: up to 1.35, above 1.4 up to 1.5, and
 * above 1.5, so 16:10 and 16:9 both get the widest layout. Update re-finds the logo, Mainmenu,
 * Story and control objects each frame. It shows only the band's BgMenu background and positions
 * and scales the menu. Credits and offcre show and hide O with all its children.
 */
using UnityEngine;

public class UIMenuandroid : MonoBehaviour {
	public GameObject O;
	public GameObject[] BgMenu;


	GameObject Logo;
	GameObject	Mainmenu;
	

	public GameObject Controler;
	public GameObject story;


	public Vector3 axis;

	
	// Use this for initialization
	void Awake () 
	{

		
		Logo = GameObject.Find("Sprite (Logo)");
		Mainmenu = GameObject.Find("Mainmenu");

		story = GameObject.Find("Story");



		// Controler is looked up here only when Mainmenu is missing or inactive; Update looks it
		// up every frame anyway.
		if(Mainmenu == null || Mainmenu.active == false)
		{

		Controler = GameObject.Find("control");

		}

		if(camera.aspect <= 1.35)
		{
		
			BgMenu[0].active = true;

		}
		else{
			
			BgMenu[0].active = false;
		
		}

		if(camera.aspect> 1.4 && camera.aspect <=1.5)
		{
			
			BgMenu[1].active = true;
			
		}
		else{
			
			BgMenu[1].active = false;
			
		}


		if(camera.aspect >1.5)
		{
		
			
			BgMenu[2].active = true;
		
		}
		else{
			
			BgMenu[2].active = false;
		
		}



	}


	
	// Update is called once per frame
	void Update () {

			
	
		Logo = GameObject.Find("Sprite (Logo)");
		Mainmenu = GameObject.Find("Mainmenu");
		story = GameObject.Find("Story");




		Controler = GameObject.Find("control");

	
		
		// Unlike the block below, these checks also hide the other backgrounds, so at most one
		// stays on. An aspect between 1.35 and 1.4 hides all three.
		if(camera.aspect <= 1.35)
		{
			
			BgMenu[0].active = true;
			
		}
		else{
			
			BgMenu[0].active = false;
			
		}
		
		if(camera.aspect> 1.4 && camera.aspect <=1.5)
		{
			
			BgMenu[1].active = true;
			
		}
		else{
			
			BgMenu[1].active = false;
			
		}
		
		
		if(camera.aspect >1.5)
		{
			
			
			BgMenu[2].active = true;
			
		}
		else{
			
			BgMenu[2].active = false;
			
		}


		if(camera.aspect <= 1.35)
		{
				
		
			Logo.transform.position = new Vector3(-0.33f, -0.63f,0);

			// In the narrowest band the z scale comes from this object; the wider bands keep each
			// panel's own z scale.
			if(Mainmenu != null) Mainmenu.transform.localScale  = new Vector3(128,128,transform.localScale.z);
		

			if(Controler != null)
			{
				
		
				Controler.transform.localScale = new Vector3(136,136,transform.localScale.z);

			}
			if(story!= null)
			{
				
				story.transform.localScale = new Vector3(139,139,transform.localScale.z);

			}
			

			BgMenu[0].active = true;

		}
		if(camera.aspect >1.4 && camera.aspect <=1.5)
		{


			Logo.transform.position = new Vector3(-0.49f, -0.63f,0);
			if(Mainmenu != null) Mainmenu.transform.localScale  = new Vector3(160,160,Mainmenu.transform.localScale.z);
		

			if(Controler != null)
			{
								
				Controler.transform.localScale = new Vector3(136,136,Controler.transform.localScale.z);
				
			}

			if(story != null)
			{
		
				story.transform.localScale = new Vector3(139,139,story.transform.localScale.z);
			
			}
			
			BgMenu[1].active = true;

		}
		if(camera.aspect > 1.5)
		{
		

			Logo.transform.position = new Vector3(-0.68f, -0.63f,0);
			if(Mainmenu != null) Mainmenu.transform.localScale  = new Vector3(160,160,Mainmenu.transform.localScale.z);
		
			
			if(Controler != null)
			{
				
				Controler.transform.localScale = new Vector3(136,136,Controler.transform.localScale.z);
				
			}
			if(story != null)
			{
				
				story.transform.localScale = new Vector3(139,139,story.transform.localScale.z);
				
			}
			
			BgMenu[2].active = true;
			

		}


	}
	/// <summary>
	/// Shows O and activates all its children; offcre below reverses this.
	/// </summary>
	void Credits()
	{
		O.SetActiveRecursively(true);
		}
	void offcre()
	{
		O.SetActiveRecursively(false);
		}
}
