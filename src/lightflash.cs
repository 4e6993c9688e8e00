/*
 * Colors and toggles a row of 30 lights according to the saved SubMission progress. Each frame it
 * fills submission1 with the numbers 1 to 30. It then switches groups of lights on once progress
 * passes 5, 10, 15, 20 and 25. Each light is colored white if its number is below progress, red if
 * equal and yellow if above.
 */
using UnityEngine;

[System.Serializable]
public class lightflash : MonoBehaviour {
	public int mc =10;
	public int mp;
	public int lightshow;
	public int[] submission1;
	public Light[] l1;
	

	void Start () {
		lightshow = PlayerPrefs.GetInt("SubMission");
	}
	
	// Update is called once per frame
	void Update () {
	
	             // The loops index 0 to 29, so submission1 and l1 need at least 30 entries each.
	             for(int i = 0;i < 30;i++){
				 submission1[i] = 1+i;
				 }
	
	             for(int i = 0;i < 30;i++){
				 
				   // Boundary indexes belong to two groups, and the later check wins. With
				   // lightshow 8, index 10 is switched on here and then off again by the next
				   // group. Indexes 0 to 4 are never toggled.
				   if(lightshow > 5)
				   {
				     if(i >= 5 && i <= 10){
				     l1[i].light.enabled = true;
					 }
				   }else{
				     if(i >= 5 && i <= 10){
				     l1[i].light.enabled = false;
					 }
				   }
				   if(lightshow > 10)
				   {
				     if(i >= 10 && i <= 15){
				     l1[i].light.enabled = true;
					 }
				   }else{
				     if(i >= 10 && i <= 15){
				     l1[i].light.enabled = false;
					 }
				   }
				   if(lightshow > 15)
				   {
				     if(i >= 15 && i <= 20){
				     l1[i].light.enabled = true;
					 }
				   }else{
				     if(i >= 15 && i <= 20){
				     l1[i].light.enabled = false;
					 }
				   }
				   if(lightshow > 20)
				   {
				     if(i >= 20 && i <= 25){
				     l1[i].light.enabled = true;
					 }
				   }else{
				     if(i >= 20 && i <= 25){
				     l1[i].light.enabled = false;
					 }
				   }
				   if(lightshow > 25)
				   {
				     // The loop stops at 29, so this group covers indexes 26 to 29.
				     if(i >= 26 && i <= 30){
				     l1[i].light.enabled = true;
					 }
				   }else{
				     if(i >= 26 && i <= 30){
				     l1[i].light.enabled = false;
					 }
				   }
				   
				   
				 
				 // Light i carries the number i+1. With lightshow 8, light 6 (number 7) is white,
				 // light 7 (number 8) is red and light 8 (number 9) is yellow.
				 if(submission1[i] < lightshow)
				 l1[i].light.color = Color.white ;
				 else if(submission1[i] > lightshow)
				 l1[i].light.color= Color.yellow;
				 else if(submission1[i] == lightshow)
				 l1[i].light.color= Color.red;
				 }
	}
	
}
