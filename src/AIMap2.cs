/*
 * Runs a fixed, distance-driven schedule of enemy waves and item drops for one map. Each frame,
 * Update refreshes the prefab arrays from the GamePlayController on the same object, then
 * CtlMonstera compares the static GamePlayController.countMeter against thresholds shifted by
 * timemon. When a threshold matches, it starts the coroutine one with a pattern number, which
 * spawns monsters at the spawn points, sometimes in one-second waves. The static flag
 * GamePlayController.intMon is flipped at every step, so each threshold fires once and the steps
 * must be reached in order.
 */
using System.Collections;
using UnityEngine;

public class AIMap2 : MonoBehaviour
{
    /// <summary>
    /// Offset added to every threshold in CtlMonstera. For example, with timemon = 3 the first wave
    /// fires at countMeter 5 and the closing check at 63.
    /// </summary>
    public int timemon;
    public GameObject ool;
    public GameObject spawn2;
    public GameObject[] Monster;
    /// <summary>
    /// The patterns use indices 0 to 4, and so does the random item spot, so at least five spawn
    /// points are needed.
    /// </summary>
    public Transform[] spawn;
    public GameObject[] itemSS;
    /// <summary>
    /// This four-slot array is replaced by the controller's array on the first Update. The drops at
    /// steps 8 and 21 read slots 0 to 3.
    /// </summary>
    private GameObject[] itemGun = new GameObject[4];

    private void Start()
	{
	}

    private void Update()
	{
		// These arrays are re-read every frame, so whatever GamePlayController holds at that
		// moment is what gets spawned.
		Monster = GetComponent<GamePlayController>().Monster;
		itemGun = GetComponent<GamePlayController>().itemGun;
		itemSS = GetComponent<GamePlayController>().itemSubs;
		CtlMonstera();
	}

	/// <summary>
	/// Spawns the monster layout for one pattern number. Monster indices 0 to 4 are used. Each
	/// yield waits one second before the next wave of the same pattern. A number with no matching
	/// block spawns nothing.
	/// </summary>
	private IEnumerator one(int patten)
	{
		if (patten == 99)
		{
			// Pattern 99 spawns nothing. It only sends the message "wonwon" with argument 1 to
			// ool.
			ool.SendMessage("wonwon", 1);
		}
		if (patten == 1)
		{
			print("patten1");
			// The centre point spawns first and the two inner points one second later.
			Instantiate(Monster[2], spawn[2].position, transform.rotation);
			yield return new WaitForSeconds(1f);
			Instantiate(Monster[2], spawn[1].position, transform.rotation);
			Instantiate(Monster[2], spawn[3].position, transform.rotation);
		}
		if (patten == 2)
		{
			print("patten2");
			Instantiate(Monster[2], spawn[0].position, transform.rotation);
			Instantiate(Monster[2], spawn[1].position, transform.rotation);
			Instantiate(Monster[2], spawn[2].position, transform.rotation);
			Instantiate(Monster[2], spawn[3].position, transform.rotation);
			Instantiate(Monster[2], spawn[4].position, transform.rotation);
		}
		if (patten == 3)
		{
			print("patten3");
			Instantiate(Monster[2], spawn[2].position, transform.rotation);
			yield return new WaitForSeconds(1f);
			Instantiate(Monster[2], spawn[1].position, transform.rotation);
			Instantiate(Monster[2], spawn[3].position, transform.rotation);
			yield return new WaitForSeconds(1f);
			// The third wave reaches the outer points 0 and 4, so pattern 3 covers all five points
			// over two seconds.
			Instantiate(Monster[2], spawn[0].position, transform.rotation);
			Instantiate(Monster[2], spawn[4].position, transform.rotation);
		}
		if (patten == 4)
		{
			print("patten4");
			Instantiate(Monster[3], spawn[0].position, transform.rotation);
			Instantiate(Monster[4], spawn[4].position, transform.rotation);
		}
		if (patten == 5)
		{
			print("patten5");
			Instantiate(Monster[3], spawn[0].position, transform.rotation);
			Instantiate(Monster[4], spawn[4].position, transform.rotation);
			yield return new WaitForSeconds(1f);
			Instantiate(Monster[3], spawn[0].position, transform.rotation);
			Instantiate(Monster[4], spawn[4].position, transform.rotation);
		}
		if (patten == 6)
		{
			print("patten6");
			Instantiate(Monster[3], spawn[0].position, transform.rotation);
			Instantiate(Monster[4], spawn[4].position, transform.rotation);
			Instantiate(Monster[2], spawn[2].position, transform.rotation);
		}
		if (patten == 7)
		{
			print("patten7");
			Instantiate(Monster[2], spawn[0].position, transform.rotation);
			Instantiate(Monster[0], spawn[1].position, transform.rotation);
			Instantiate(Monster[2], spawn[4].position, transform.rotation);
		}
		if (patten == 8)
		{
			print("patten8");
			Instantiate(Monster[4], spawn[3].position, transform.rotation);
			yield return new WaitForSeconds(1f);
			Instantiate(Monster[4], spawn[3].position, transform.rotation);
			yield return new WaitForSeconds(1f);
			Instantiate(Monster[4], spawn[3].position, transform.rotation);
		}
		if (patten == 9)
		{
			print("patten9");
			Instantiate(Monster[3], spawn[1].position, transform.rotation);
			yield return new WaitForSeconds(1f);
			Instantiate(Monster[3], spawn[1].position, transform.rotation);
			yield return new WaitForSeconds(1f);
			Instantiate(Monster[3], spawn[1].position, transform.rotation);
		}
		if (patten == 10)
		{
			print("patten10");
			Instantiate(Monster[2], spawn[0].position, transform.rotation);
			Instantiate(Monster[2], spawn[4].position, transform.rotation);
			yield return new WaitForSeconds(1f);
			Instantiate(Monster[2], spawn[1].position, transform.rotation);
			Instantiate(Monster[2], spawn[3].position, transform.rotation);
			yield return new WaitForSeconds(1f);
			Instantiate(Monster[2], spawn[2].position, transform.rotation);
		}
		if (patten == 11)
		{
			print("patten11");
			Instantiate(Monster[0], spawn[2].position, transform.rotation);
			yield return new WaitForSeconds(1f);
			Instantiate(Monster[0], spawn[0].position, transform.rotation);
			Instantiate(Monster[0], spawn[4].position, transform.rotation);
		}
		if (patten == 12)
		{
			print("patten12");
			Instantiate(Monster[0], spawn[0].position, transform.rotation);
			Instantiate(Monster[0], spawn[1].position, transform.rotation);
			Instantiate(Monster[2], spawn[2].position, transform.rotation);
			Instantiate(Monster[0], spawn[3].position, transform.rotation);
			Instantiate(Monster[0], spawn[4].position, transform.rotation);
		}
	}

	private void CtlMonstera()
	{
		// Each step requires the flag value left by the step before it. If countMeter skips a
		// threshold, that step and the next one both fail to match. For example, if 2+timemon is
		// missed, intMon stays true, the 4+timemon step, which needs false, is skipped, and
		// 6+timemon fires next.
		if (GamePlayController.countMeter == 2 + timemon && GamePlayController.intMon)
		{
			// The flag is flipped before the wave starts, so later frames at the same countMeter
			// fail this check and do not start the wave again.
			GamePlayController.intMon = false;
			StartCoroutine(one(2));
		}
		if (GamePlayController.countMeter == 4 + timemon && !GamePlayController.intMon)
		{
			GamePlayController.intMon = true;
			StartCoroutine(one(2));
		}
		if (GamePlayController.countMeter == 6 + timemon && GamePlayController.intMon)
		{
			GamePlayController.intMon = false;
			StartCoroutine(one(4));
		}
		if (GamePlayController.countMeter == 8 + timemon && !GamePlayController.intMon)
		{
			GamePlayController.intMon = true;
			StartCoroutine(one(1));
			// Gun item slots that are empty are skipped. Each filled slot drops at the spawn point
			// with the same index.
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
		if (GamePlayController.countMeter == 9 + timemon && GamePlayController.intMon)
		{
			GamePlayController.intMon = false;
			StartCoroutine(one(7));
		}
		if (GamePlayController.countMeter == 10 + timemon && !GamePlayController.intMon)
		{
			GamePlayController.intMon = true;
			StartCoroutine(one(9));
		}
		if (GamePlayController.countMeter == 12 + timemon && GamePlayController.intMon)
		{
			GamePlayController.intMon = false;
			StartCoroutine(one(8));
		}
		if (GamePlayController.countMeter == 14 + timemon && !GamePlayController.intMon)
		{
			GamePlayController.intMon = true;
			StartCoroutine(one(6));
		}
		if (GamePlayController.countMeter == 20 + timemon && GamePlayController.intMon)
		{
			GamePlayController.intMon = false;
			StartCoroutine(one(10));
			// Random.Range with ints excludes its upper bound. Any itemSS entry can be chosen, and
			// the spot is one of spawn points 0 to 4.
			Instantiate(itemSS[Random.Range(0, itemSS.Length)], spawn[Random.Range(0, 5)].position, transform.rotation);
		}
		if (GamePlayController.countMeter == 21 + timemon && !GamePlayController.intMon)
		{
			GamePlayController.intMon = true;
			StartCoroutine(one(1));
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
		if (GamePlayController.countMeter == 23 + timemon && GamePlayController.intMon)
		{
			GamePlayController.intMon = false;
			// Both coroutines start in the same frame and run side by side. Pattern 10 and pattern
			// 1 both place a monster at point 2 one second later.
			StartCoroutine(one(10));
			StartCoroutine(one(1));
		}
		if (GamePlayController.countMeter == 25 + timemon && !GamePlayController.intMon)
		{
			GamePlayController.intMon = true;
			StartCoroutine(one(5));
		}
		if (GamePlayController.countMeter == 31 + timemon && GamePlayController.intMon)
		{
			GamePlayController.intMon = false;
			StartCoroutine(one(7));
		}
		if (GamePlayController.countMeter == 35 + timemon && !GamePlayController.intMon)
		{
			GamePlayController.intMon = true;
			Instantiate(itemSS[Random.Range(0, itemSS.Length)], spawn[Random.Range(0, 5)].position, transform.rotation);
			StartCoroutine(one(11));
		}
		if (GamePlayController.countMeter == 37 + timemon && GamePlayController.intMon)
		{
			GamePlayController.intMon = false;
			StartCoroutine(one(6));
		}
		if (GamePlayController.countMeter == 40 + timemon && !GamePlayController.intMon)
		{
			GamePlayController.intMon = true;
			StartCoroutine(one(11));
		}
		if (GamePlayController.countMeter == 55 + timemon && GamePlayController.intMon)
		{
			GamePlayController.intMon = false;
			StartCoroutine(one(12));
		}
		// This is the only check that uses >=. It waits until no object tagged "enemy" is left,
		// for as long as that takes past 60+timemon.
		if (GamePlayController.countMeter >= 60 + timemon && !GamePlayController.intMon && !GameObject.FindWithTag("enemy"))
		{
			// Setting intMon to true here means this check's !intMon condition fails on later
			// frames, so pattern 99 is sent only once.
			GamePlayController.intMon = true;
			StartCoroutine(one(99));
		}
	}
}
