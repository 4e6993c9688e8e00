/*
 * Finds the gameplay HUD objects by name once in Awake. It then stretches the Panel object
 * horizontally to suit the camera's aspect ratio; of the found objects only MenuGameplay is
 * changed here.
 */
using UnityEngine;

public class UIGameplayandroid : MonoBehaviour 
{

	private GameObject MenuGameplay;
	private GameObject Fire;
	private GameObject limiteBreak;
	private GameObject score;
	private GameObject scorebar;
	private GameObject scoretext;
	private GameObject item;
	private GameObject joy;
	private GameObject hpbar;
	private GameObject hp;
	private GameObject armor;
	private GameObject hpIcon;
	private GameObject armorIcon;

	public Vector3 axis;
	// Use this for initialization
	void  Awake (){

		MenuGameplay = GameObject.Find("Panel");
		
		score = GameObject.Find("_score");
		scorebar = GameObject.Find("Sprite (Score)");
		scoretext = GameObject.Find("scoretext");

		Fire = GameObject.Find("ButtonFire");

		hpbar = GameObject.Find("Sprite (HP_Bar)");
		hp = GameObject.Find("Progress BarHP");
		armor = GameObject.Find("Progress BarAR");

		hpIcon = GameObject.Find("Sprite (Heart_HP)");
		armorIcon = GameObject.Find("Sprite (Heart_Ar)");

		limiteBreak = GameObject.Find("ButtonPower");
		item = GameObject.Find("ButtonPower");

		joy = GameObject.Find("joy");

		// A 3:2 screen (aspect 1.5) lands here. The panel keeps unit scale and moves to this
		// object's x and y at z 0.
		if (camera.aspect > 1.4f && camera.aspect<=1.5f)
		{
			MenuGameplay.transform.localScale = new Vector3(1, 1,1);


			MenuGameplay.transform.position  = new Vector3(transform.position.x,transform.position.y,0);


		}

		// This is an exact float match, so only an aspect of precisely 1.6f gets this width.
		if (camera.aspect==1.6f)
		{
			MenuGameplay.transform.localScale = new Vector3(1.069f, 1,1);
		}

		if (camera.aspect>1.6f && camera.aspect<=1.67f)
		{
			MenuGameplay.transform.localScale = new Vector3(1.118f, 1,1);
		}

		if (camera.aspect>1.7f && camera.aspect<=1.76f)
		{
			MenuGameplay.transform.localScale = new Vector3(1.139f, 1,1);

		}

		// A 16:9 screen (aspect about 1.778) lands here. Aspects up to 1.4, or in the gaps between
		// ranges, keep the panel's existing scale.
		if (camera.aspect>1.77f)
		{

			MenuGameplay.transform.localScale = new Vector3(1.19f,1,1);

		}


	 }



}
