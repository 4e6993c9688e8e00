/*
 * Schedules this map's enemy waves and item drops against the distance counter held in
 * GamePlayController. Update refreshes the Monster, itemSubs and itemGun arrays from the
 * GamePlayController beside this component and then calls CtlMonstera, which matches the static
 * countMeter against values from 2 to 100 shifted by timemon. Each match toggles the static intMon
 * flag and starts the coroutine one with a pattern number, and one spawns Monster prefabs 6 to 12
 * at five spawn points, sometimes spread over one-second waits. Some steps start two patterns
 * together or drop gun and item pickups. Past 120 plus timemon, with no enemy-tagged object left,
 * pattern 99 sends wonwon to ool.
 */
using UnityEngine;
using System.Collections;

public class AIMap6 : MonoBehaviour {

/// <summary>
/// Shifts every threshold in CtlMonstera by the same amount; with timemon 10 the gun drop at 10
/// moves to countMeter 20 and the end check starts at 130.
/// </summary>
public  int timemon ;

/// <summary>
/// Target of SendMessage("wonwon", 1) in pattern 99; it needs to be assigned by the time the end
/// check passes.
/// </summary>
public GameObject ool;

/// <summary>
/// Taken from GamePlayController.itemGun every frame; entry i drops at spawn i for i from 0 to 3,
/// so the array needs at least four slots, though a slot may be empty.
/// </summary>
public GameObject[] itemGun;
public GameObject   spawn2;
/// <summary>
/// Read at indices 6 to 12, so GamePlayController.Monster needs at least thirteen entries for every
/// pattern to spawn.
/// </summary>
public GameObject[] Monster;
/// <summary>
/// Spawn points 0 to 4, used both for monster waves and for item drops.
/// </summary>
public Transform[] spawn;
/// <summary>
/// Filled from GamePlayController.itemSubs; a random entry drops at 20, 45 and 75 plus timemon, so
/// it needs at least one entry then, since Random.Range(0, 0) returns 0 and index 0 would lie
/// outside an empty array.
/// </summary>
public GameObject[] itemSS;

	// Use this for initialization
	void Start () {

	}
	// Update is called once per frame
	void Update () {

		// Re-fetched every frame, so changes the controller makes to its prefab lists apply to the
		// next wave; GetComponent needs a GamePlayController on this GameObject, and inspector
		// values for these fields are replaced.
		itemSS = GetComponent<GamePlayController>().itemSubs;
		Monster = GetComponent<GamePlayController>().Monster;
		itemGun = GetComponent<GamePlayController>().itemGun;




		 
		// The schedule is polled each frame, which is why each check flips intMon: countMeter can
		// stay on one value for many frames and the check must not fire again.
		CtlMonstera();
		
	}

	/// <summary>
	/// Spawns one numbered wave: each branch instantiates Monster prefabs at positions from spawn
	/// with this object's rotation, and WaitForSeconds(1.0f) spaces groups one second apart in
	/// scaled time. Several of these coroutines can run at once, so waves started together or close
	/// in time overlap. A number with no branch produces nothing.
	/// </summary>
	IEnumerator one(int patten){
		// Pattern 99 spawns nothing; it calls wonwon with argument 1 on ool's components through
		// SendMessage.
		if (patten == 99) {
						
			ool.SendMessage ("wonwon" ,1);
				}
		if (patten == 1) {


			
			Instantiate(Monster[6] , spawn[2].position ,transform.rotation);
			yield return new WaitForSeconds(1.0f);
			Instantiate(Monster[6] , spawn[1].position ,transform.rotation);
			Instantiate(Monster[6] , spawn[3].position ,transform.rotation);
			
			
		}
		if (patten == 2) {

			Instantiate(Monster[6] , spawn[0].position ,transform.rotation);
			Instantiate(Monster[6] , spawn[1].position ,transform.rotation);
			Instantiate(Monster[6] , spawn[2].position ,transform.rotation);
			Instantiate(Monster[6] , spawn[3].position ,transform.rotation);
			Instantiate(Monster[6] , spawn[4].position ,transform.rotation);
		}
		if (patten == 3) {

			Instantiate(Monster[6] , spawn[2].position ,transform.rotation);
			yield return new WaitForSeconds(1.0f);
			Instantiate(Monster[6] , spawn[1].position ,transform.rotation);
			Instantiate(Monster[6] , spawn[3].position ,transform.rotation);
			yield return new WaitForSeconds(1.0f);
			Instantiate(Monster[6] , spawn[0].position ,transform.rotation);
			Instantiate(Monster[6] , spawn[4].position ,transform.rotation);
		}
		if (patten == 4) {

			Instantiate(Monster[7] , spawn[0].position ,transform.rotation);
			Instantiate(Monster[7] , spawn[4].position ,transform.rotation);
		}
		if (patten == 5) {


			Instantiate(Monster[7] , spawn[0].position ,transform.rotation);
			Instantiate(Monster[7] , spawn[4].position ,transform.rotation);
			yield return new WaitForSeconds(1.0f);
			// Pattern 5 mixes types: two Monster[7] at spawns 0 and 4, then a second later two
			// Monster[8] at the same points.
			Instantiate(Monster[8] , spawn[0].position ,transform.rotation);
			Instantiate(Monster[8] , spawn[4].position ,transform.rotation);

		}
		if (patten == 6) {

			Instantiate(Monster[7] , spawn[0].position ,transform.rotation);
			Instantiate(Monster[8] , spawn[4].position ,transform.rotation);
			Instantiate(Monster[7] , spawn[2].position ,transform.rotation);
			
		}
		if (patten == 7) {

			Instantiate(Monster[8] , spawn[0].position ,transform.rotation);
			Instantiate(Monster[6] , spawn[1].position ,transform.rotation);
			Instantiate(Monster[8] , spawn[4].position,transform.rotation);
		}
		if (patten == 8) {

			Instantiate(Monster[7] , spawn[3].position ,transform.rotation);
			yield return new WaitForSeconds(1.0f);
			Instantiate(Monster[7] , spawn[3].position ,transform.rotation);
			yield return new WaitForSeconds(1.0f);
			Instantiate(Monster[7] , spawn[3].position ,transform.rotation);			
		}
		if (patten == 9) {

			Instantiate(Monster[7] , spawn[1].position ,transform.rotation);
			yield return new WaitForSeconds(1.0f);
			Instantiate(Monster[7] , spawn[1].position ,transform.rotation);
			yield return new WaitForSeconds(1.0f);
			Instantiate(Monster[7] , spawn[1].position ,transform.rotation);			
		}
		if (patten == 10) {

			Instantiate(Monster[6] , spawn[0].position ,transform.rotation);
			Instantiate(Monster[6] , spawn[4].position ,transform.rotation);
			yield return new WaitForSeconds(1.0f);
			Instantiate(Monster[6] , spawn[1].position ,transform.rotation);
			Instantiate(Monster[6] , spawn[3].position ,transform.rotation);
			yield return new WaitForSeconds(1.0f);
			Instantiate(Monster[6] , spawn[2].position ,transform.rotation);		
		}
		if (patten == 11) {

			// Three groups over two seconds: Monster[8] at spawn 2, then Monster[6] at 0 and 4,
			// then Monster[8] again at 0 and 4.
			Instantiate(Monster[8] , spawn[2].position ,transform.rotation);
			yield return new WaitForSeconds(1.0f);
			Instantiate(Monster[6] , spawn[0].position ,transform.rotation);
			Instantiate(Monster[6] , spawn[4].position ,transform.rotation);
			yield return new WaitForSeconds(1.0f);
			Instantiate(Monster[8] , spawn[0].position ,transform.rotation);
			Instantiate(Monster[8] , spawn[4].position ,transform.rotation);			
		}
		if (patten == 12) {

			Instantiate(Monster[6] , spawn[0].position ,transform.rotation);
			Instantiate(Monster[8] , spawn[1].position ,transform.rotation);
			Instantiate(Monster[6] , spawn[2].position ,transform.rotation);	
			Instantiate(Monster[8] , spawn[3].position ,transform.rotation);
			Instantiate(Monster[6] , spawn[4].position ,transform.rotation);
		}
		if (patten == 13) {

			Instantiate(Monster[7] , spawn[0].position ,transform.rotation);
			Instantiate(Monster[7] , spawn[4].position ,transform.rotation);
			yield return new WaitForSeconds(1.0f);
			Instantiate(Monster[7] , spawn[0].position ,transform.rotation);
			Instantiate(Monster[7] , spawn[4].position ,transform.rotation);
		}
		if (patten == 14) {
			// Two different prefabs, Monster[9] then Monster[11], at the same spawn 2 one second
			// apart.
			Instantiate(Monster[9] , spawn[2].position ,transform.rotation);
			yield return new WaitForSeconds(1.0f);
			Instantiate(Monster[11] , spawn[2].position ,transform.rotation);		
		}
		if (patten == 15) {
			Instantiate(Monster[12] , spawn[0].position ,transform.rotation);
			Instantiate(Monster[12] , spawn[2].position ,transform.rotation);
			Instantiate(Monster[12] , spawn[4].position ,transform.rotation);		
		}
		if (patten == 16) {
			Instantiate(Monster[12] , spawn[1].position ,transform.rotation);
			Instantiate(Monster[12] , spawn[3].position ,transform.rotation);
		}
		if (patten == 17) {
			Instantiate(Monster[7] , spawn[0].position ,transform.rotation);
			Instantiate(Monster[7] , spawn[4].position ,transform.rotation);
			yield return new WaitForSeconds(1.0f);
			Instantiate(Monster[10] , spawn[2].position ,transform.rotation);		
			Instantiate(Monster[10] , spawn[0].position ,transform.rotation);
			Instantiate(Monster[10] , spawn[4].position ,transform.rotation);
		}
		if (patten == 18) {
			Instantiate(Monster[12] , spawn[0].position ,transform.rotation);
			Instantiate(Monster[10] , spawn[1].position ,transform.rotation);
			Instantiate(Monster[10] , spawn[2].position ,transform.rotation);	
			Instantiate(Monster[10] , spawn[3].position ,transform.rotation);
			Instantiate(Monster[12] , spawn[4].position ,transform.rotation);
		}
		if (patten == 19) {

			Instantiate(Monster[10] , spawn[2].position ,transform.rotation);
			yield return new WaitForSeconds(1.0f);
			Instantiate(Monster[8] , spawn[1].position ,transform.rotation);
			Instantiate(Monster[10] , spawn[3].position ,transform.rotation);
			yield return new WaitForSeconds(1.0f);
			Instantiate(Monster[8] , spawn[0].position ,transform.rotation);
			Instantiate(Monster[10] , spawn[4].position ,transform.rotation);

			
		}


	}
	/// <summary>
	/// Each == check fires only when countMeter equals its value plus timemon and intMon holds the
	/// value the previous check left; it then stores the opposite and starts its patterns. Example,
	/// timemon 0: at 2 with intMon true, pattern 1 starts and intMon turns false; later frames at 2
	/// fail, and at 5 the check expecting false fires pattern 4 and sets true. If countMeter skips
	/// a value entirely, intMon is not toggled, so the next check is missed too and the schedule
	/// resumes with the one after.
	/// </summary>
	void CtlMonstera(){
		
		
		
		if(GamePlayController.countMeter ==2 + timemon && GamePlayController.intMon == true){
			GamePlayController.intMon = false;
			StartCoroutine(one(1));
		}
		if(GamePlayController.countMeter ==5 + timemon && GamePlayController.intMon == false){
			GamePlayController.intMon = true;
			StartCoroutine(one(4));
		}
		if(GamePlayController.countMeter ==10 + timemon && GamePlayController.intMon == true){
			GamePlayController.intMon = false;
			StartCoroutine(one(2));

			// A GameObject converts to false when unassigned or destroyed, so each gun pickup
			// drops only if its slot holds a prefab; slot i lands at spawn i.
			if(itemGun[0]){Instantiate(itemGun[0],spawn[0].position ,transform.rotation);}
			
			if(itemGun[1]){Instantiate(itemGun[1],spawn[1].position ,transform.rotation);}
			
			if(itemGun[2]){Instantiate(itemGun[2],spawn[2].position ,transform.rotation);}
			
			if(itemGun[3]){Instantiate(itemGun[3],spawn[3].position ,transform.rotation);}
			
		}
		if(GamePlayController.countMeter ==15 + timemon && GamePlayController.intMon == false){
			GamePlayController.intMon = true;
			StartCoroutine(one(1));
			// Two coroutines start in one frame: pattern 1 puts Monster[6] at spawn 2 while
			// pattern 4 puts Monster[7] at 0 and 4, and pattern 1's second group follows a second
			// later.
			StartCoroutine(one(4));
			
		}
		if(GamePlayController.countMeter ==20 + timemon && GamePlayController.intMon == true){
			GamePlayController.intMon = false;
			StartCoroutine(one(10));
			
			// Random.Range with int bounds excludes the maximum, so one random itemSS prefab lands
			// at one of spawns 0 to 4.
			Instantiate(itemSS[Random.Range(0, itemSS.Length)],spawn[Random.Range(0, 5)].position ,transform.rotation);
		}
		if(GamePlayController.countMeter ==25 + timemon && GamePlayController.intMon == false){
			GamePlayController.intMon = true;
			StartCoroutine(one(13));
			// Patterns 13 and 1 start together and each waits one second before its second group,
			// so those groups also appear at about the same time.
			StartCoroutine(one(1));}
		if(GamePlayController.countMeter ==30 + timemon && GamePlayController.intMon == true){
			GamePlayController.intMon = false;
			StartCoroutine(one(8));
		}
		if(GamePlayController.countMeter ==35 + timemon && GamePlayController.intMon == false){
			GamePlayController.intMon = true;	
			StartCoroutine(one(9));}
		if(GamePlayController.countMeter ==40 + timemon && GamePlayController.intMon == true){
			GamePlayController.intMon = false;
			StartCoroutine(one(5));
		}
		if(GamePlayController.countMeter ==45 + timemon && GamePlayController.intMon == false){
			GamePlayController.intMon = true;
			StartCoroutine(one(3));
			Instantiate(itemSS[Random.Range(0, itemSS.Length)],spawn[Random.Range(0, 5)].position ,transform.rotation);
		}
		if(GamePlayController.countMeter ==50 + timemon && GamePlayController.intMon == true){
			GamePlayController.intMon = false;
			StartCoroutine(one(5));
		}
		if(GamePlayController.countMeter ==55 + timemon && GamePlayController.intMon == false){
			GamePlayController.intMon = true;
			StartCoroutine(one(7));
		}
		if(GamePlayController.countMeter ==60 + timemon && GamePlayController.intMon == true){
			GamePlayController.intMon = false;
			StartCoroutine(one(8));
		}
		if(GamePlayController.countMeter ==65 + timemon && GamePlayController.intMon == false){
			GamePlayController.intMon = true;
			
			// Same gun drop as at 10, here before pattern 2, which puts Monster[6] at all five
			// spawns; pickups at spawns 0 to 3 share positions with those monsters in the same
			// frame.
			if(itemGun[0]){Instantiate(itemGun[0],spawn[0].position ,transform.rotation);}
			if(itemGun[1]){Instantiate(itemGun[1],spawn[1].position ,transform.rotation);}
			if(itemGun[2]){Instantiate(itemGun[2],spawn[2].position ,transform.rotation);}
			if(itemGun[3]){Instantiate(itemGun[3],spawn[3].position ,transform.rotation);}
			StartCoroutine(one(2));
		}
		if(GamePlayController.countMeter ==70 + timemon && GamePlayController.intMon == true){
			GamePlayController.intMon = false;
			StartCoroutine(one(3));}
		if(GamePlayController.countMeter ==75 + timemon && GamePlayController.intMon == false){
			GamePlayController.intMon = true;
			StartCoroutine(one(7));
			Instantiate(itemSS[Random.Range(0, itemSS.Length)],spawn[Random.Range(0, 5)].position ,transform.rotation);
		}
		if(GamePlayController.countMeter ==80 + timemon && GamePlayController.intMon == true){
			GamePlayController.intMon = false;
			StartCoroutine(one(1));
		}
		if(GamePlayController.countMeter ==85 + timemon && GamePlayController.intMon == false){
			GamePlayController.intMon = true;
			StartCoroutine(one(1));
			StartCoroutine(one(13));
		}
		if(GamePlayController.countMeter ==90 + timemon && GamePlayController.intMon == true){
			GamePlayController.intMon = false;
			StartCoroutine(one(3));
		}
		if(GamePlayController.countMeter ==95 + timemon && GamePlayController.intMon == false){
			GamePlayController.intMon = true;
			StartCoroutine(one(4));
		}
		// The last == check leaves intMon false, the state the end check below requires.
		if(GamePlayController.countMeter ==100 + timemon && GamePlayController.intMon == true){
			GamePlayController.intMon = false;
			StartCoroutine(one(10));
		}
		
		
		// Uses >= so it is retried every frame after 120 plus timemon until FindWithTag returns
		// null, meaning no active object is tagged enemy. Setting intMon true keeps pattern 99
		// from being sent again while the flag stays true.
		if(GamePlayController.countMeter >= 120 + timemon &&GamePlayController.intMon == false &&  !GameObject.FindWithTag("enemy")){
			GamePlayController.intMon = true;		
			StartCoroutine(one(99));}
		
		
		
	}
}
