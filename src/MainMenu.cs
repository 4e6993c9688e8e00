/*
 * Lets the player pick touch buttons (0) or tilt control (1). Each choice swaps which control and
 * arrow objects are shown. Start restores the saved choice, and OnBack saves it.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour 
{
	public GameObject Button;
	public GameObject Gsensor;
	public GameObject Right;
	public GameObject Left;
	public GameObject BRight;
	public GameObject BLeft;	
	public GameObject control;
	public int swithCtr;
	void Start () 
	{	
		
		swithCtr = PlayerPrefs.GetInt("saveCtr");
		// The saved choice is applied only while the control panel is active. A saved value other
		// than 0 or 1 leaves every object as it is.
		if(control.active)//check that have choose ctr?
		{		
			if(swithCtr == 0)//Touch Button
			{		
				Button.active	=true;
				Gsensor.active	=false;
				BLeft.active = true;
				Left.SetActiveRecursively(false);
				Right.SetActiveRecursively(true);
				Right.active = true;
				BRight.active = false;
			}
			if(swithCtr == 1)//Gsonsor
			{		
				Gsensor.active 	=true;
				Button.active 	=false;
				BRight.active = true;
				Right.SetActiveRecursively(false);
				Left.SetActiveRecursively(true);
				Left.active = true;
				BLeft.active = false;
			}		
		}
	}
	void Update () {
	}	
	
	void  OnArrowleft (){
		chooseCtr(0);
	}
	void  OnArrowRight (){
		chooseCtr(1);	
	}
	void OnBack()
	{
		PlayerPrefs.SetInt("saveCtr",swithCtr);
	}	
	void Tiletype()
	{
		
	}
	void Buttontype()
	{		
	}
	void chooseCtr(int ctr){
		swithCtr = ctr;
		if(ctr == 0)//movingByTouch
		{
			Button.active 	=true;
			Gsensor.active	=false;
			BLeft.active = true;
			Left.SetActiveRecursively(false);
			Right.SetActiveRecursively(true);
			Right.active = true;
			BRight.active = false;		
		}
		if(ctr == 1)//movingByGsonsor
		{
			Gsensor.active 	=true;
			Button.active 	=false;
			BRight.active = true;
			Right.SetActiveRecursively(false);
			Left.SetActiveRecursively(true);
			Left.active = true;
			BLeft.active = false;
		}
	}
	void playanim(int play)
	{
		// Calls a method named play on this object after 0.1 seconds; the argument is ignored.
		Invoke("play", 0.1f);
	}	
	void OnReset()
	{
		// Clears every saved key, including the control choice, money and weapon levels.
		PlayerPrefs.DeleteAll();
	}	
}
