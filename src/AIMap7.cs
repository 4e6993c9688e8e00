/*
 * Runs a scripted monster-wave schedule for one map, keyed to the shared counter
 * GamePlayController.countMeter shifted by timemon. Each frame, Update copies the monster and item
 * prefab arrays from the GamePlayController on the same GameObject and then calls CtlMonstera.
 * CtlMonstera checks fixed milestones, and each one fires only when the static flag intMon holds
 * the value it expects, then flips that flag. Each firing starts the coroutine one with a pattern
 * number, which spawns Monster prefabs at the spawn points, sometimes with one-second gaps. Some
 * milestones also drop gun or sub items, and the last one sends a message to ool once no enemy is
 * left.
 */
using UnityEngine;
using System.Collections;

public class AIMap7 : MonoBehaviour
{
	/// <summary>
	/// Used only by pattern 99, which sends it the message "wonwon" with the argument 1.
	/// </summary>
	public GameObject ool;

	/// <summary>
	/// Overwritten every frame in Update from GamePlayController.itemGun, so values set in the
	/// Inspector do not last past the first frame; milestones 15 and 65 read indices 0 to 3.
	/// </summary>
	public GameObject[] itemGun;

	/// <summary>
	/// Overwritten every frame from GamePlayController.Monster; the patterns read indices 6 to 12,
	/// so the array needs at least 13 entries.
	/// </summary>
	public GameObject[] Monster;

	/// <summary>
	/// Overwritten every frame from GamePlayController.itemSubs; it must not be empty, because a
	/// random index into it is taken at several milestones.
	/// </summary>
	public GameObject[] itemSS;

	/// <summary>
	/// Patterns and random item drops use indices 0 to 4, so at least five spawn points are needed.
	/// </summary>
	public Transform[] spawn;

	public GameObject spawn2;

	/// <summary>
	/// Offset added to every milestone; for example, with timemon 10 the first wave fires at
	/// countMeter 12 instead of 2.
	/// </summary>
	public int timemon;

	private void Start()
	{
	}

	private void Update()
	{
		// GetComponent requires a GamePlayController on this same GameObject; the arrays are
		// refreshed before CtlMonstera so it always reads the controller's current prefabs.
		itemSS = GetComponent<GamePlayController>().itemSubs;
		Monster = GetComponent<GamePlayController>().Monster;
		itemGun = GetComponent<GamePlayController>().itemGun;
		CtlMonstera();
	}

	/// <summary>
	/// Spawns the wave for one pattern number, with all monsters facing this object's rotation.
	/// Pattern values that have no branch do nothing. Waits use WaitForSeconds, so they follow
	/// scaled game time, and a pattern's later spawns still happen even if the milestone logic has
	/// moved on.
	/// </summary>
	private IEnumerator one(int patten)
	{
		// Pattern 99 spawns nothing and only notifies ool; it is started by the final milestone.
		if (patten == 99)
			ool.SendMessage("wonwon",1);


		if (patten == 1)
		{
		
			print("patten1");
			Instantiate(Monster[6], spawn[2].position, transform.rotation);
			yield return new WaitForSeconds(1f);
			Instantiate(Monster[6], spawn[1].position, transform.rotation);
			Instantiate(Monster[6], spawn[3].position, transform.rotation);
		}
		if (patten == 2)
		{
			print("patten2");
			Instantiate(Monster[6], spawn[0].position, transform.rotation);
			Instantiate(Monster[6], spawn[1].position, transform.rotation);
			Instantiate(Monster[6], spawn[2].position, transform.rotation);
			Instantiate(Monster[6], spawn[3].position, transform.rotation);
			Instantiate(Monster[6], spawn[4].position, transform.rotation);
		}
		// Fans out from the centre point: 1 monster, then 2 after one second, then 2 more after
		// another second, so 5 spawns over about 2 seconds.
		if (patten == 3)
		{
			print("patten3");
			Instantiate(Monster[6], spawn[2].position, transform.rotation);
			yield return new WaitForSeconds(1f);
			Instantiate(Monster[6], spawn[1].position, transform.rotation);
			Instantiate(Monster[6], spawn[3].position, transform.rotation);
			yield return new WaitForSeconds(1f);
			Instantiate(Monster[6], spawn[0].position, transform.rotation);
			Instantiate(Monster[6], spawn[4].position, transform.rotation);
		}
		if (patten == 4)
		{
			print("patten4");
			Instantiate(Monster[7], spawn[0].position, transform.rotation);
			Instantiate(Monster[7], spawn[4].position, transform.rotation);
		}
		if (patten == 5)
		{
			print("patten5");
			Instantiate(Monster[7], spawn[0].position, transform.rotation);
			Instantiate(Monster[7], spawn[4].position, transform.rotation);
			yield return new WaitForSeconds(1f);
			Instantiate(Monster[8], spawn[0].position, transform.rotation);
			Instantiate(Monster[8], spawn[4].position, transform.rotation);
		}
		if (patten == 6)
		{
			print("patten6");
			Instantiate(Monster[7], spawn[0].position, transform.rotation);
			Instantiate(Monster[8], spawn[4].position, transform.rotation);
			Instantiate(Monster[7], spawn[2].position, transform.rotation);
		}
		if (patten == 7)
		{
			print("patten7");
			Instantiate(Monster[8], spawn[0].position, transform.rotation);
			Instantiate(Monster[6], spawn[1].position, transform.rotation);
			Instantiate(Monster[8], spawn[4].position, transform.rotation);
		}
		if (patten == 8)
		{
			print("patten8");
			// Three monsters arrive at the same point, spaced one second apart.
			Instantiate(Monster[7], spawn[3].position, transform.rotation);
			yield return new WaitForSeconds(1f);
			Instantiate(Monster[7], spawn[3].position, transform.rotation);
			yield return new WaitForSeconds(1f);
			Instantiate(Monster[7], spawn[3].position, transform.rotation);
		}
		if (patten == 9)
		{
			print("patten9");
			Instantiate(Monster[7], spawn[1].position, transform.rotation);
			yield return new WaitForSeconds(1f);
			Instantiate(Monster[7], spawn[1].position, transform.rotation);
			yield return new WaitForSeconds(1f);
			Instantiate(Monster[7], spawn[1].position, transform.rotation);
		}
		if (patten == 10)
		{
			print("patten10");
			Instantiate(Monster[6], spawn[0].position, transform.rotation);
			Instantiate(Monster[6], spawn[4].position, transform.rotation);
			yield return new WaitForSeconds(1f);
			Instantiate(Monster[6], spawn[1].position, transform.rotation);
			Instantiate(Monster[6], spawn[3].position, transform.rotation);
			yield return new WaitForSeconds(1f);
			Instantiate(Monster[6], spawn[2].position, transform.rotation);
		}
		if (patten == 11)
		{
			print("patten11");
			Instantiate(Monster[8], spawn[2].position, transform.rotation);
			yield return new WaitForSeconds(1f);
			Instantiate(Monster[6], spawn[0].position, transform.rotation);
			Instantiate(Monster[6], spawn[4].position, transform.rotation);
			yield return new WaitForSeconds(1f);
			Instantiate(Monster[8], spawn[0].position, transform.rotation);
			Instantiate(Monster[8], spawn[4].position, transform.rotation);
		}
		if (patten == 12)
		{
			print("patten12");
			Instantiate(Monster[6], spawn[0].position, transform.rotation);
			Instantiate(Monster[8], spawn[1].position, transform.rotation);
			Instantiate(Monster[6], spawn[2].position, transform.rotation);
			Instantiate(Monster[8], spawn[3].position, transform.rotation);
			Instantiate(Monster[6], spawn[4].position, transform.rotation);
		}
		if (patten == 13)
		{
			print("patten13");
			Instantiate(Monster[7], spawn[0].position, transform.rotation);
			Instantiate(Monster[7], spawn[4].position, transform.rotation);
			yield return new WaitForSeconds(1f);
			Instantiate(Monster[7], spawn[0].position, transform.rotation);
			Instantiate(Monster[7], spawn[4].position, transform.rotation);
		}
		if (patten == 14)
		{
			print("patten14");
			// Pattern 14 is the only one that uses Monster[9] and Monster[11].
			Instantiate(Monster[9], spawn[2].position, transform.rotation);
			yield return new WaitForSeconds(1f);
			Instantiate(Monster[11], spawn[2].position, transform.rotation);
		}
		if (patten == 15)
		{
			print("patten15");
			Instantiate(Monster[12], spawn[0].position, transform.rotation);
			Instantiate(Monster[12], spawn[2].position, transform.rotation);
			Instantiate(Monster[12], spawn[4].position, transform.rotation);
		}
		if (patten == 16)
		{
			print("patten16");
			Instantiate(Monster[12], spawn[1].position, transform.rotation);
			Instantiate(Monster[12], spawn[3].position, transform.rotation);
		}
		if (patten == 17)
		{
			print("patten17");
			Instantiate(Monster[7], spawn[0].position, transform.rotation);
			Instantiate(Monster[7], spawn[4].position, transform.rotation);
			yield return new WaitForSeconds(1f);
			Instantiate(Monster[10], spawn[2].position, transform.rotation);
			Instantiate(Monster[10], spawn[0].position, transform.rotation);
			Instantiate(Monster[10], spawn[4].position, transform.rotation);
		}
		if (patten == 18)
		{
			print("patten18");
			Instantiate(Monster[12], spawn[0].position, transform.rotation);
			Instantiate(Monster[10], spawn[1].position, transform.rotation);
			Instantiate(Monster[10], spawn[2].position, transform.rotation);
			Instantiate(Monster[10], spawn[3].position, transform.rotation);
			Instantiate(Monster[12], spawn[4].position, transform.rotation);
		}
		if (patten == 19)
		{
			print("patten19	");
			Instantiate(Monster[10], spawn[2].position, transform.rotation);
			yield return new WaitForSeconds(1f);
			Instantiate(Monster[8], spawn[1].position, transform.rotation);
			Instantiate(Monster[10], spawn[3].position, transform.rotation);
			yield return new WaitForSeconds(1f);
			Instantiate(Monster[8], spawn[0].position, transform.rotation);
			Instantiate(Monster[10], spawn[4].position, transform.rotation);
		}
	}

	/// <summary>
	/// Each milestone uses an exact equality test, so it can fire on any frame where countMeter
	/// matches. Because it flips intMon, it does not fire again on the next frame. The expected
	/// flag values alternate from one milestone to the next, so each milestone is set up by the one
	/// before it. If a milestone is missed, the flag stays in the wrong state for the next
	/// milestone, and that one is skipped too. For example, if 5 is missed, intMon stays false, 10
	/// (which needs true) is skipped, and 15 (which needs false) fires.
	/// </summary>
	private void CtlMonstera()
	{
		if (GamePlayController.countMeter == 2 + timemon && GamePlayController.intMon)
		{
			GamePlayController.intMon = false;
			StartCoroutine(one(3));
		}
		if (GamePlayController.countMeter == 5 + timemon && !GamePlayController.intMon)
		{
			GamePlayController.intMon = true;
			StartCoroutine(one(5));
		}
		if (GamePlayController.countMeter == 10 + timemon && GamePlayController.intMon)
		{
			GamePlayController.intMon = false;
			StartCoroutine(one(6));
		}
		if (GamePlayController.countMeter == 15 + timemon && !GamePlayController.intMon)
		{
			GamePlayController.intMon = true;
			StartCoroutine(one(2));
			// A Unity object in a boolean test is false when it is null or destroyed, so a missing
			// gun prefab is skipped instead of instantiated.
			if (itemGun[0])
			{
				Instantiate(itemGun[0], spawn[0].position, transform.rotation);
			}
			if (itemGun[1])
			{
				Instantiate(itemGun[1], spawn[1].position, transform.rotation);
			}
			if (itemGun[2])
			{
				Instantiate(itemGun[2], spawn[2].position, transform.rotation);
			}
			if (itemGun[3])
			{
				Instantiate(itemGun[3], spawn[3].position, transform.rotation);
			}
			
			
		}
		// Milestones 15 and 16 are only one count apart, so two waves (patterns 2 and 7) arrive
		// almost back to back.
		if (GamePlayController.countMeter == 16 + timemon && GamePlayController.intMon)
		{
			GamePlayController.intMon = false;
			StartCoroutine(one(7));
		}
		if (GamePlayController.countMeter == 25 + timemon && !GamePlayController.intMon)
		{
			GamePlayController.intMon = true;
			StartCoroutine(one(1));
			// With integer arguments, Random.Range excludes the upper bound, so the item index
			// runs from 0 to Length-1 and the spawn index from 0 to 4.
			Instantiate(itemSS[Random.Range(0, itemSS.Length)], spawn[Random.Range(0, 5)].position, transform.rotation);
		}
		if (GamePlayController.countMeter == 30 + timemon && GamePlayController.intMon)
		{
			GamePlayController.intMon = false;
			StartCoroutine(one(4));
		}
		if (GamePlayController.countMeter == 35 + timemon && !GamePlayController.intMon)
		{
			GamePlayController.intMon = true;
			StartCoroutine(one(6));
		}
		if (GamePlayController.countMeter == 36 + timemon && GamePlayController.intMon)
		{
			GamePlayController.intMon = false;
			StartCoroutine(one(5));
		}
		if (GamePlayController.countMeter == 45 + timemon && !GamePlayController.intMon)
		{
			GamePlayController.intMon = true;
			StartCoroutine(one(8));
		}
		if (GamePlayController.countMeter == 50 + timemon && GamePlayController.intMon)
		{
			GamePlayController.intMon = false;
			StartCoroutine(one(9));
			Instantiate(itemSS[Random.Range(0, itemSS.Length)], spawn[Random.Range(0, 5)].position, transform.rotation);
		}
		if (GamePlayController.countMeter == 55 + timemon && !GamePlayController.intMon)
		{
			GamePlayController.intMon = true;
			StartCoroutine(one(11));
		}
		if (GamePlayController.countMeter == 60 + timemon && GamePlayController.intMon)
		{
			GamePlayController.intMon = false;
			StartCoroutine(one(12));
		}
		// Drops the same four gun items as milestone 15, at spawn points 0 to 3, alongside pattern
		// 6.
		if (GamePlayController.countMeter == 65 + timemon&& !GamePlayController.intMon)
		{
			GamePlayController.intMon = true;
			if (itemGun[0])
			{
				Instantiate(itemGun[0], spawn[0].position, transform.rotation);
			}
			if (itemGun[1])
			{
				Instantiate(itemGun[1], spawn[1].position, transform.rotation);
			}
			if (itemGun[2])
			{
				Instantiate(itemGun[2], spawn[2].position, transform.rotation);
			}
			if (itemGun[3])
			{
				Instantiate(itemGun[3], spawn[3].position, transform.rotation);
			}
			StartCoroutine(one(6));
		}
		if (GamePlayController.countMeter == 70 + timemon && GamePlayController.intMon)
		{
			GamePlayController.intMon = false;
			// Pattern 14 brings the two monster types that no other pattern spawns, together with
			// a random sub item.
			StartCoroutine(one(14));
			Instantiate(itemSS[Random.Range(0, itemSS.Length)], spawn[Random.Range(0, 5)].position, transform.rotation);
		}
		if (GamePlayController.countMeter == 75 + timemon && !GamePlayController.intMon)
		{
			GamePlayController.intMon = true;
			StartCoroutine(one(2));
		}
		if (GamePlayController.countMeter == 80 + timemon && GamePlayController.intMon)
		{
			GamePlayController.intMon = false;
			StartCoroutine(one(7));
		}
		if (GamePlayController.countMeter == 85 + timemon && !GamePlayController.intMon)
		{
			GamePlayController.intMon = true;
			StartCoroutine(one(2));
		}
		if (GamePlayController.countMeter == 86 + timemon && GamePlayController.intMon)
		{
			GamePlayController.intMon = false;
			StartCoroutine(one(12));
		}
		if (GamePlayController.countMeter == 95 + timemon && !GamePlayController.intMon)
		{
			GamePlayController.intMon = true;
			Instantiate(itemSS[Random.Range(0, itemSS.Length)], spawn[Random.Range(0, 5)].position, transform.rotation);
			StartCoroutine(one(16));
		}
		if (GamePlayController.countMeter == 96 + timemon && GamePlayController.intMon)
		{
			GamePlayController.intMon = false;
			StartCoroutine(one(15));
		}
		// Starts two coroutines in the same frame, so pattern 6 (3 monsters) and pattern 16 (2
		// monsters) spawn together at five positions; points 1 and 3 get two monsters each.
		if (GamePlayController.countMeter == 100 + timemon && !GamePlayController.intMon)
		{
			GamePlayController.intMon = true;
			StartCoroutine(one(6));
			StartCoroutine(one(16));
		}
		if (GamePlayController.countMeter == 105 + timemon && GamePlayController.intMon)
		{
			GamePlayController.intMon = false;
			StartCoroutine(one(12));
		}
		// Uses >= instead of == so that the check repeats every frame after the count is reached.
		// The milestone fires only once FindWithTag finds no object tagged "enemy". Setting intMon
		// to true afterwards stops it from firing again, because the condition needs intMon to be
		// false.
		if (GamePlayController.countMeter >= 120 + timemon && !GamePlayController.intMon)
		{
			if (!GameObject.FindWithTag("enemy"))
			{
				GamePlayController.intMon = true;
				StartCoroutine(one(99));
			}
		}
	}
}
