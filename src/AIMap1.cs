/*
 * Runs a timed monster-wave schedule for one map. Each frame, Update copies the monster, gun-item
 * and sub-item prefab arrays from the GamePlayController on the same object, then CtlMonstera
 * compares GamePlayController.countMeter against fixed thresholds shifted by timemon. When a
 * threshold matches, it starts the coroutine one with a pattern number, and one instantiates
 * prefabs at the spawn points, sometimes in timed groups. The static GamePlayController.intMon
 * flag is shared with that controller and gates which step may fire next.
 */
using UnityEngine;
using System.Collections;

public class AIMap1 : MonoBehaviour {
	/// <summary>
	/// Offset added to every schedule threshold; with timemon 10 the first wave fires at countMeter
	/// 12 and the finale waits for countMeter 60 or more.
	/// </summary>
	public int timemon;
	/// <summary>
	/// Receives the "wonwon" message with argument 1 when pattern 99 runs.
	/// </summary>
	public GameObject ool;
	public GameObject[] itemGun;
	public GameObject spawn2;
	public GameObject[] Monster;
	/// <summary>
	/// Needs at least five entries, because indices 0 to 4 are used directly and Random.Range(0,5)
	/// also yields 0 to 4.
	/// </summary>
	public Transform[] spawn;
	public GameObject[] itemSS;

	void Start () {
	}

	void Update () {
		// The arrays are re-read every frame, so any change GamePlayController makes to them is
		// seen before the schedule check below.
		itemSS = GetComponent<GamePlayController>().itemSubs;
		Monster = GetComponent<GamePlayController>().Monster;
		itemGun = GetComponent<GamePlayController>().itemGun;
		CtlMonstera ();
	}

	/// <summary>
	/// Spawns the wave named by patten, all at this object's rotation; each WaitForSeconds(1f)
	/// delays the following group by one second. Monster needs at least five entries for the
	/// indices used here, and numbers without a branch spawn nothing.
	/// </summary>
	IEnumerator one(int patten){
		if (patten == 99) {
			// Pattern 99 spawns nothing; it only signals the end of the schedule.
			ool.SendMessage("wonwon",1);
		}
		if (patten == 1) {
			Instantiate (Monster[2], spawn [2].position, transform.rotation);
			yield return new WaitForSeconds(1f);
			Instantiate (Monster[2], spawn [1].position, transform.rotation);
			Instantiate (Monster[2], spawn [3].position, transform.rotation);
		}

		if (patten == 2) {
			Instantiate (Monster[2], spawn [0].position, transform.rotation);
			Instantiate (Monster[2], spawn [1].position, transform.rotation);
			Instantiate (Monster[2], spawn [2].position, transform.rotation);
			Instantiate (Monster[2], spawn [3].position, transform.rotation);
			Instantiate (Monster[2], spawn [4].position, transform.rotation);
		}

		if (patten == 3) {
			Instantiate (Monster[1], spawn [2].position, transform.rotation);
			yield return new WaitForSeconds(1f);
			Instantiate (Monster[1], spawn [1].position, transform.rotation);
			Instantiate (Monster[1], spawn [3].position, transform.rotation);
			yield return new WaitForSeconds(1f);
			Instantiate (Monster[1], spawn [0].position, transform.rotation);
			Instantiate (Monster[1], spawn [4].position, transform.rotation);
		}

		if (patten == 4) {
			Instantiate (Monster[3], spawn [0].position, transform.rotation);
			Instantiate (Monster[4], spawn [4].position, transform.rotation);
		}

		if (patten == 5) {
			Instantiate (Monster[3], spawn [0].position, transform.rotation);
			Instantiate (Monster[4], spawn [4].position, transform.rotation);
			yield return new WaitForSeconds(1f);
			Instantiate (Monster[3], spawn [0].position, transform.rotation);
			Instantiate (Monster[4], spawn [4].position, transform.rotation);
		}

		if (patten == 6) {
			Instantiate (Monster[3], spawn [0].position, transform.rotation);
			Instantiate (Monster[4], spawn [4].position, transform.rotation);
			Instantiate (Monster[1], spawn [2].position, transform.rotation);
		}

		if (patten == 7) {
			Instantiate (Monster[1], spawn [0].position, transform.rotation);
			Instantiate (Monster[0], spawn [1].position, transform.rotation);
			Instantiate (Monster[1], spawn [4].position, transform.rotation);
		}

		if (patten == 8) {
			Instantiate (Monster[4], spawn [3].position, transform.rotation);
			yield return new WaitForSeconds(1f);
			Instantiate (Monster[4], spawn [3].position, transform.rotation);
			yield return new WaitForSeconds(1f);
			Instantiate (Monster[4], spawn [3].position, transform.rotation);
		}

		if (patten == 9) {
			Instantiate (Monster[3], spawn [1].position, transform.rotation);
			yield return new WaitForSeconds(1f);
			Instantiate (Monster[3], spawn [1].position, transform.rotation);
			yield return new WaitForSeconds(1f);
			Instantiate (Monster[3], spawn [1].position, transform.rotation);
		}

		if (patten == 10) {
			Instantiate (Monster[2], spawn [0].position, transform.rotation);
			Instantiate (Monster[2], spawn [4].position, transform.rotation);
			yield return new WaitForSeconds(1f);
			Instantiate (Monster[2], spawn [1].position, transform.rotation);
			Instantiate (Monster[2], spawn [3].position, transform.rotation);
			yield return new WaitForSeconds(1f);
			Instantiate (Monster[2], spawn [2].position, transform.rotation);
		}
	}

	/// <summary>
	/// Each step needs countMeter to equal its threshold and intMon to hold the value the step
	/// expects, then flips intMon. Because countMeter can stay on one value for many frames, the
	/// flip is what stops a step from starting its wave again on the next frame. Expected values
	/// alternate from step to step, starting with true at 2+timemon, and a step whose flag does not
	/// match is skipped.
	/// </summary>
	void CtlMonstera(){
		if (GamePlayController.countMeter == 2+timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;
			StartCoroutine (one (1));
		}

		if (GamePlayController.countMeter == 4+timemon && GamePlayController.intMon == false) {
			GamePlayController.intMon = true;
			StartCoroutine (one (2));
		}

		if (GamePlayController.countMeter == 6+timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;
			StartCoroutine (one (1));
		}

		if (GamePlayController.countMeter == 8+timemon && GamePlayController.intMon == false) {
			GamePlayController.intMon = true;
			StartCoroutine (one (3));
			// Unity's bool conversion makes this true for a non-null entry, so each present gun
			// item spawns at the spawn point with the same index.
			if (itemGun [0] == true) {
				Instantiate (itemGun [0], spawn [0].position, transform.rotation);
			}

			if (itemGun [1] == true) {
				Instantiate (itemGun [1], spawn [1].position, transform.rotation);
			}

			if (itemGun [2] == true) {
				Instantiate (itemGun [2], spawn [2].position, transform.rotation);
			}

			if (itemGun [3] == true) {
				Instantiate (itemGun [3], spawn [3].position, transform.rotation);
			}
		}

		if (GamePlayController.countMeter == 9+timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;
			StartCoroutine (one (4));
		}

		if (GamePlayController.countMeter == 10+timemon && GamePlayController.intMon == false) {
			GamePlayController.intMon = true;
			StartCoroutine (one (6));
			// Random.Range with ints excludes the upper bound, so this picks any itemSS entry and
			// any spawn point 0 to 4; itemSS must not be empty.
			Instantiate (itemSS[Random.Range(0,itemSS.Length)], spawn [Random.Range(0,5)].position, transform.rotation);
		}

		if (GamePlayController.countMeter == 12+timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;
			StartCoroutine (one (4));
			// Both coroutines run side by side, so pattern 1's delayed spawns come after pattern
			// 4's.
			StartCoroutine (one (1));
		}

		if (GamePlayController.countMeter == 14+timemon && GamePlayController.intMon == false) {
			GamePlayController.intMon = true;
			StartCoroutine (one (8));
			if (itemGun [0] == true) {
				Instantiate (itemGun [0], spawn [0].position, transform.rotation);
			}

			if (itemGun [1] == true) {
				Instantiate (itemGun [1], spawn [1].position, transform.rotation);
			}

			if (itemGun [2] == true) {
				Instantiate (itemGun [2], spawn [2].position, transform.rotation);
			}

			if (itemGun [3] == true) {
				Instantiate (itemGun [3], spawn [3].position, transform.rotation);
			}
		}

		if (GamePlayController.countMeter == 20+timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;
			StartCoroutine (one (7));
		}

		if (GamePlayController.countMeter == 21+timemon && GamePlayController.intMon == false) {
			GamePlayController.intMon = true;
			StartCoroutine (one (9));
		}

		if (GamePlayController.countMeter == 23+timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;
			StartCoroutine (one (10));
			Instantiate (itemSS[Random.Range(0,itemSS.Length)], spawn [Random.Range(0,5)].position, transform.rotation);
		}

		if (GamePlayController.countMeter == 25+timemon && GamePlayController.intMon == false) {
			GamePlayController.intMon = true;
			StartCoroutine (one (1));
			StartCoroutine (one (5));
		}

		if (GamePlayController.countMeter == 31+timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;
			StartCoroutine (one (6));
			StartCoroutine (one (10));
		}

		if (GamePlayController.countMeter == 35+timemon && GamePlayController.intMon == false) {
			GamePlayController.intMon = true;
			StartCoroutine (one (2));
			StartCoroutine (one (4));
		}

		if (GamePlayController.countMeter == 37+timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;
			StartCoroutine (one (7));
			StartCoroutine (one (6));
		}

		// Unlike the other steps this uses >=, so it can fire on any later frame once no object
		// tagged "enemy" exists; FindWithTag returns null then, which converts to false. Setting
		// intMon to true stops it from firing again.
		if (GamePlayController.countMeter >= 50+timemon && GamePlayController.intMon == false && GameObject.FindWithTag ("enemy")==false) {
			GamePlayController.intMon = true;
			StartCoroutine (one (99));
		}
	}
}
