/*
 * Runs a timed script of monster waves and item drops, keyed to GamePlayController.countMeter
 * shifted by timemon. Each frame, Update copies the prefab arrays from the GamePlayController on
 * the same GameObject and calls CtlMonstera. CtlMonstera tests each threshold, flips the shared
 * static intMon flag, and starts one or two copies of the one coroutine, whose patten argument
 * selects a spawn layout. Each threshold needs the flag value the previous one left, so it fires
 * on at most one frame even though the count holds for many. After the last wave, one(99) sends
 * the win message once no enemy-tagged object is found.
 */
using UnityEngine;
using System.Collections;

public class AIMap3 : MonoBehaviour {
	
	
	/// <summary>
	/// Patterns and drops use indices 0 to 4. Random.Range(0, 5) on ints returns 0 to 4, so this
	/// needs five entries.
	/// </summary>
	public Transform[] spawn;
	/// <summary>
	/// Gets "wonwon" with argument 1 from pattern 99.
	/// </summary>
	public GameObject ool ;
	/// <summary>
	/// Replaced every frame from GamePlayController.Monster. The patterns read indices 0, 2, 3 and
	/// 4.
	/// </summary>
	public GameObject[] Monster ;
	public GameObject[] itemGun;
	public GameObject[] itemSS;
	public GameObject spawn2;
	/// <summary>
	/// Offset added to every threshold. With timemon 10, the first wave fires at count 12 and the
	/// win check starts at 70.
	/// </summary>
	public int timemon;
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		Monster = GetComponent<GamePlayController>().Monster;
		itemGun = GetComponent<GamePlayController>().itemGun ;
		itemSS  = GetComponent<GamePlayController>().itemSubs ;
		// Called as a plain method, not a coroutine. Any waits happen inside the one coroutines it
		// starts.
		CtlMonstera();
	
	}
	/// <summary>
	/// Each patten value matches at most one block. Blocks with WaitForSeconds(1) spread their
	/// spawns over one or two seconds while CtlMonstera keeps running, and a value with no block,
	/// such as 0, spawns nothing.
	/// </summary>
	IEnumerator one(int patten)
	{
		// Value 99 only sends the win message, and no block below matches it.
		if (patten == 99) {
			ool.SendMessage("wonwon", 1);
			}
		if(patten == 1)
		{
			print("patten1");
			
			Instantiate(Monster[2], spawn[2].position, transform.rotation);
			yield  return new WaitForSeconds(1);
			Instantiate(Monster[2], spawn[1].position, transform.rotation);
			Instantiate(Monster[2], spawn[3].position, transform.rotation);
			
		}
		
		if(patten == 2)
			
		{
			print("patten2");
			Instantiate(Monster[2], spawn[0].position, transform.rotation);
			Instantiate(Monster[2], spawn[1].position, transform.rotation);
			Instantiate(Monster[2], spawn[2].position, transform.rotation);
			Instantiate(Monster[2], spawn[3].position, transform.rotation);
			Instantiate(Monster[2], spawn[4].position, transform.rotation);
		}
		if(patten == 3)
		{
			
			print("patten3");
			Instantiate(Monster[2], spawn[2].position, transform.rotation);
			yield  return new WaitForSeconds(1);
			Instantiate(Monster[2], spawn[1].position, transform.rotation);
			Instantiate(Monster[2], spawn[3].position, transform.rotation);
			yield  return new WaitForSeconds(1);
			Instantiate(Monster[2], spawn[0].position, transform.rotation);
			Instantiate(Monster[2], spawn[4].position, transform.rotation);
		}
		
		if(patten == 4)
		{
			print("patten4");
			Instantiate(Monster[3], spawn[0].position, transform.rotation);
			
			Instantiate(Monster[4], spawn[4].position, transform.rotation);
			
		}
		
		if(patten == 5)
		{
			print("patten5");
			Instantiate(Monster[3], spawn[0].position, transform.rotation);
			
			Instantiate(Monster[4], spawn[4].position, transform.rotation);
			yield  return new WaitForSeconds(1);
			Instantiate(Monster[3], spawn[0].position, transform.rotation);
			
			Instantiate(Monster[4], spawn[4].position, transform.rotation);
		}
		
		if(patten == 6)
		{
			print("patten6");
			Instantiate(Monster[3], spawn[0].position, transform.rotation);
			
			Instantiate(Monster[4], spawn[4].position, transform.rotation);
			Instantiate(Monster[2], spawn[2].position, transform.rotation);
		}
		if(patten == 7)
		{
			print("patten7");
			Instantiate(Monster[2], spawn[0].position, transform.rotation);
			
			Instantiate(Monster[0], spawn[1].position, transform.rotation);
			Instantiate(Monster[2], spawn[4].position, transform.rotation);
		}
		if(patten == 8)
		{
			print("patten8");
			Instantiate(Monster[4], spawn[3].position, transform.rotation);
			yield  return new WaitForSeconds(1);
			Instantiate(Monster[4], spawn[3].position, transform.rotation);
			yield  return new WaitForSeconds(1);
			Instantiate(Monster[4], spawn[3].position, transform.rotation);
			
		}
		
		
		if(patten == 9)
		{
			print("patten9");
			Instantiate(Monster[3], spawn[1].position, transform.rotation);
			yield  return new WaitForSeconds(1);
			Instantiate(Monster[3], spawn[1].position, transform.rotation);
			yield  return new WaitForSeconds(1);
			Instantiate(Monster[3], spawn[1].position, transform.rotation);
			
		}
		if(patten == 10)
		{
			print("patten10");
			Instantiate(Monster[2], spawn[0].position, transform.rotation);
			Instantiate(Monster[2], spawn[4].position, transform.rotation);
			yield  return new WaitForSeconds(1);
			Instantiate(Monster[2], spawn[1].position, transform.rotation);
			Instantiate(Monster[2], spawn[3].position, transform.rotation);
			yield  return new WaitForSeconds(1);
			Instantiate(Monster[2], spawn[2].position, transform.rotation);
		}
		if(patten == 11)
		{
			print("patten11");
			Instantiate(Monster[0], spawn[2].position, transform.rotation);
			yield  return new WaitForSeconds(1);
			Instantiate(Monster[0], spawn[0].position, transform.rotation);
			Instantiate(Monster[0], spawn[4].position, transform.rotation);
			
		}
		if(patten == 12)
		{
			print("patten12");
			Instantiate(Monster[0], spawn[0].position, transform.rotation);
			Instantiate(Monster[0], spawn[1].position, transform.rotation);
			Instantiate(Monster[2], spawn[2].position, transform.rotation);
			Instantiate(Monster[0], spawn[3].position, transform.rotation);
			Instantiate(Monster[0], spawn[4].position, transform.rotation);
			
		}
		
	}
	
	
	
	
	
	
	
	/// <summary>
	/// The ifs are separate rather than else-if, but each compares against a different count, so at
	/// most one fires per frame. The first needs intMon true. With timemon 0, the flag goes false
	/// at 2, true at 4, false at 6, and so on through 19 thresholds, ending false at 55, which is
	/// the state the final check needs.
	/// </summary>
	void CtlMonstera() {
		
		
		if(GamePlayController.countMeter == 2+(timemon)&& GamePlayController.intMon )
		{
			GamePlayController.intMon = false;
			StartCoroutine(one(10));
			
			
			
		}
		if(GamePlayController.countMeter == 4+(timemon)&& !GamePlayController.intMon )
		{
			GamePlayController.intMon = true;
			StartCoroutine(one(6));
			
			
		}
		
		if(GamePlayController.countMeter == 6+(timemon)&& GamePlayController.intMon )
		{
			GamePlayController.intMon = false;
			StartCoroutine(one(7));
			// A Unity object tests false when null or destroyed, so empty slots are skipped.
			// itemGun[3] is still indexed directly, so the array needs four entries. Gun i goes to
			// spawn[i].
			if (itemGun[0]){
				Instantiate(itemGun[0],spawn[0].transform.position, transform.rotation);
			}
			if (itemGun[1]){
				Instantiate(itemGun[1],spawn[1].transform.position, transform.rotation);
			}
			if (itemGun[2]){
				Instantiate(itemGun[2],spawn[2].transform.position, transform.rotation);
			}
			if (itemGun[3]){
				Instantiate(itemGun[3],spawn[3].transform.position, transform.rotation);
			}
			
		}
		if(GamePlayController.countMeter == 11+(timemon)&& !GamePlayController.intMon )
		{
			GamePlayController.intMon = true;
			StartCoroutine(one(1));
			// Every non-null gun prefab goes to a random spawn point, so two can land on the same
			// one.
			for (int i = 0; i < itemGun.Length; i++)
			{
				if (itemGun[i] != null){
					Instantiate(itemGun[i],spawn[Random.Range(0, 5)].transform.position, transform.rotation);
				}
			}
			
		}
		if(GamePlayController.countMeter == 15+(timemon)&& GamePlayController.intMon )
		{
			GamePlayController.intMon = false;
			StartCoroutine(one(9));
			
			
		}
		if(GamePlayController.countMeter == 18+(timemon)&& !GamePlayController.intMon )
		{
			GamePlayController.intMon = true;
			StartCoroutine(one(5));
			
			
		}
		
		if(GamePlayController.countMeter == 19+(timemon)&& GamePlayController.intMon )
		{
			GamePlayController.intMon = false;
			StartCoroutine(one(2));
			
			
		}
		if(GamePlayController.countMeter == 21+(timemon)&& !GamePlayController.intMon )
		{
			GamePlayController.intMon = true;
			StartCoroutine(one(3));
			// The int Random.Range upper bound is exclusive, so any itemSS index can be picked. An
			// empty itemSS leaves no valid index, so it needs at least one entry.
			Instantiate(itemSS[Random.Range(0, itemSS.Length)],spawn[Random.Range(0, 5)].transform.position, transform.rotation);
			
		}
		
		if(GamePlayController.countMeter == 22+(timemon)&& GamePlayController.intMon )
		{
			GamePlayController.intMon = false;
			StartCoroutine(one(7));
			
			
		}
		if(GamePlayController.countMeter == 25+(timemon)&& !GamePlayController.intMon )
		{
			GamePlayController.intMon = true;
			// Two coroutines run side by side: pattern 2 spawns five Monster[2] at once, and
			// pattern 11 spawns its Monster[0] over one second.
			StartCoroutine(one(2));
			StartCoroutine(one(11));
			
			
		}
		
		if(GamePlayController.countMeter == 27+(timemon)&& GamePlayController.intMon )
		{
			GamePlayController.intMon = false;
			StartCoroutine(one(9));
			Instantiate(itemSS[Random.Range(0, itemSS.Length)],spawn[Random.Range(0, 5)].transform.position, transform.rotation);
			
		}
		if(GamePlayController.countMeter == 31+(timemon)&& !GamePlayController.intMon )
		{
			GamePlayController.intMon = true;
			StartCoroutine(one(9));
			StartCoroutine(one(7));
			
			
		}
		
		if(GamePlayController.countMeter == 33+(timemon)&& GamePlayController.intMon )
		{
			GamePlayController.intMon = false;
			StartCoroutine(one(4));
			StartCoroutine(one(11));
			if (itemGun[0]){
				Instantiate(itemGun[0],spawn[0].transform.position, transform.rotation);
			}
			if (itemGun[1]){
				Instantiate(itemGun[1],spawn[1].transform.position, transform.rotation);
			}
			if (itemGun[2]){
				Instantiate(itemGun[2],spawn[2].transform.position, transform.rotation);
			}
			if (itemGun[3]){
				Instantiate(itemGun[3],spawn[3].transform.position, transform.rotation);
			}
			
		}
		if(GamePlayController.countMeter == 35+(timemon)&& !GamePlayController.intMon )
		{
			GamePlayController.intMon = true;
			
			StartCoroutine(one(2));
			
			
		}
		
		if(GamePlayController.countMeter == 38+(timemon)&& GamePlayController.intMon )
		{
			GamePlayController.intMon = false;
			StartCoroutine(one(11));
			
			
		}
		if(GamePlayController.countMeter == 40+(timemon)&& !GamePlayController.intMon )
		{
			GamePlayController.intMon = true;
			StartCoroutine(one(9));
			Instantiate(itemSS[Random.Range(0, itemSS.Length)],spawn[Random.Range(0, 5)].transform.position, transform.rotation);
			
		}
		
		if(GamePlayController.countMeter == 44+(timemon)&& GamePlayController.intMon )
		{
			GamePlayController.intMon = false;
			StartCoroutine(one(11));
			
			
		}
		if(GamePlayController.countMeter == 48+(timemon)&& !GamePlayController.intMon )
		{
			GamePlayController.intMon = true;
			StartCoroutine(one(2));
			
			
		}
		if(GamePlayController.countMeter == 55+(timemon)&& GamePlayController.intMon )
		{
			GamePlayController.intMon = false;
			StartCoroutine(one(11));
			
			
		}
		
		// The nested if is the whole body. From 60 + timemon on, with intMon false, each frame
		// looks for an enemy-tagged object. Only when none is found does it set the flag and start
		// one(99), so later frames fail the !intMon test unless something else clears intMon.
		if(GamePlayController.countMeter >= 60+(timemon)&& !GamePlayController.intMon  )
		if(GameObject.FindWithTag("enemy")==null)
		{
			GamePlayController.intMon = true;
			StartCoroutine (one (99));
			
		}
	}
	
	
}
