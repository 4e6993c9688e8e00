/*
 * Dresses the upgrade-screen ship with parts chosen from the four saved upgrade values. Start
 * reads hpstore, armorstore, speedstore and damagestore, each 0 when missing. Each Put method then
 * instantiates the rudder prefab for the tier its value falls into and parents it to the matching
 * boneShip transform. Both arrays need at least sixteen entries, in groups of four for hp, armor,
 * damage and speed.
 */
using UnityEngine;

public class upgradeShipmodel : MonoBehaviour {
	
	private int hp;
	private float armor;
	private float speed;
	private float damage;
	
	public GameObject[] rudder;

	public Transform[] boneShip;
	
	public bool Canput;


	// Use this for initialization
	void Start () {
	
	// The float is truncated to int, so 5.9 becomes 5.
	hp = (int)PlayerPrefs.GetFloat("hpstore");
	armor = PlayerPrefs.GetFloat("armorstore");
	speed = PlayerPrefs.GetFloat("speedstore");
	damage = PlayerPrefs.GetFloat("damagestore");
	
	
	
	itemphpPut(hp);
	itemparmorPut(armor);
	itempdamagePut(damage);
	itempspeedPut(speed);
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Tiers are 0 to 5 for index 0, 6 to 11 for 1, 12 to 19 for 2, and 20 or more for 3. The
	/// ranges don't overlap, so at most one part is placed, and a negative value places none.
	/// </summary>
	void itemphpPut(int hp)
	{
		 if(hp >= 0 && hp < 6){

			GameObject rudderhp1 = Instantiate(rudder[0], boneShip[0].position, transform.rotation) as GameObject;
			
			// Parenting after placing keeps the part at the bone's position and makes it follow
			// the bone.
			rudderhp1.transform.parent = boneShip[0].transform;
		}
		
		if (hp >= 6 && hp < 12){
			GameObject rudderhp2 = Instantiate(rudder[1], boneShip[1].position, transform.rotation) as GameObject;
			
			rudderhp2.transform.parent = boneShip[1].transform;
		}
		
		if (hp >= 12 && hp < 20){
			GameObject rudderhp3 = Instantiate(rudder[2], boneShip[2].position, transform.rotation) as GameObject;
			
			rudderhp3.transform.parent = boneShip[2].transform;
		}
		
		if (hp >= 20){
			GameObject rudderhp4 = Instantiate(rudder[3], boneShip[3].position, transform.rotation) as GameObject;
			
			rudderhp4.transform.parent = boneShip[3].transform;
		}
		}
		
		/// <summary>
		/// Tiers below 18, below 36, below 50 and 50 or more use indices 4 to 7; a value of 24
		/// lands on index 5.
		/// </summary>
		void itemparmorPut(float armor)
		{
		 if(armor >= 0 && armor < 18){
			GameObject rudderarmor1 = Instantiate(rudder[4], boneShip[4].position, transform.rotation) as GameObject;
			
			rudderarmor1.transform.parent = boneShip[4].transform;
		}
		
		if (armor >= 18 && armor < 36){
			GameObject rudderarmor2 = Instantiate(rudder[5], boneShip[5].position, transform.rotation) as GameObject;
			
			rudderarmor2.transform.parent = boneShip[5].transform;
		}
		
		if (armor >= 36 && armor < 50){
			GameObject rudderarmor3 = Instantiate(rudder[6], boneShip[6].position, transform.rotation) as GameObject;
			
			rudderarmor3.transform.parent = boneShip[6].transform;
		}
		
		if (armor >= 50){
			GameObject rudderarmor4 = Instantiate(rudder[7], boneShip[7].position, transform.rotation) as GameObject;
			
			rudderarmor4.transform.parent = boneShip[7].transform;
		}
		}
		
		/// <summary>
		/// Tiers below 10, below 20, below 30 and 30 or more use indices 8 to 11; a value of
		/// exactly 20 lands on index 10.
		/// </summary>
		void itempdamagePut(float damage)
		{
		 if(damage >= 0 && damage < 10){
			GameObject rudderdamage1 = Instantiate(rudder[8], boneShip[8].position, transform.rotation) as GameObject;
			
			rudderdamage1.transform.parent = boneShip[8].transform;
		}
		
		if (damage >= 10 && damage < 20){
			GameObject rudderdamage2 = Instantiate(rudder[9], boneShip[9].position, transform.rotation) as GameObject;
			
			rudderdamage2.transform.parent = boneShip[9].transform;
		}
		
		if (damage >= 20 && damage < 30){
			GameObject rudderdamage3 = Instantiate(rudder[10], boneShip[10].position, transform.rotation) as GameObject;
			
			rudderdamage3.transform.parent = boneShip[10].transform;
		}
		
		if (damage >= 30){
			GameObject rudderdamage4 = Instantiate(rudder[11], boneShip[11].position, transform.rotation) as GameObject;
			
			rudderdamage4.transform.parent = boneShip[11].transform;
		}
		}
		
		/// <summary>
		/// Exact matches 0, 1 and 2 use indices 12 to 14, and 3 or more uses 15; a fractional value
		/// below 3, such as 1.5, places nothing.
		/// </summary>
		void itempspeedPut(float speed)
		{
		 if(speed == 0){
			GameObject rudderspeed1 = Instantiate(rudder[12], boneShip[12].position, transform.rotation) as GameObject;
			
			rudderspeed1.transform.parent = boneShip[12].transform;
		}
		
		if (speed == 1){
			GameObject rudderspeed2 = Instantiate(rudder[13], boneShip[13].position, transform.rotation) as GameObject;
			
			rudderspeed2.transform.parent = boneShip[13].transform;
		}
		
		if (speed == 2){
			GameObject rudderspeed3 = Instantiate(rudder[14], boneShip[14].position, transform.rotation) as GameObject;
			
			rudderspeed3.transform.parent = boneShip[14].transform;
		}
		
		if (speed >= 3){
			GameObject rudderspeed4 = Instantiate(rudder[15], boneShip[15].position, transform.rotation) as GameObject;
			
			rudderspeed4.transform.parent = boneShip[15].transform;
		}
		}

		}
