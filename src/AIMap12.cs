/*
 * Schedules enemy waves and item drops for one level from the distance counter held as a static on
 * GamePlayController. Each frame, Update copies the prefab arrays from the GamePlayController on
 * the same GameObject and runs CtlMonstera. CtlMonstera compares GamePlayController.countMeter
 * with fixed offsets shifted by timemon, and starts the coroutine one with a pattern number when
 * one matches. The static intMon flag flips on every trigger, so each threshold fires once and the
 * next one in the sequence waits for the opposite flag value. Pattern 99 sends the "wonwon"
 * message once the schedule is over and no tagged enemy remains.
 */
using UnityEngine;


using System.Collections;

public class AIMap12 : MonoBehaviour
{

	/// <summary>
	/// Added to every countMeter threshold in CtlMonstera, shifting the whole schedule; with 10,
	/// the first wave comes at 12 and the final check at 145 becomes 155.
	/// </summary>
	public int timemon;
	/// <summary>
	/// Receives the "wonwon" message from pattern 99, so it must be assigned before that pattern
	/// runs.
	/// </summary>
	public GameObject ool;

	/// <summary>
	/// Overwritten every frame from GamePlayController.itemGun; CtlMonstera reads indices 0 to 3,
	/// so it needs at least four entries.
	/// </summary>
	public GameObject[] itemGun;
	public GameObject spawn2;
	/// <summary>
	/// Overwritten every frame from GamePlayController.Monster; the patterns use indices 6 to 17,
	/// so the array needs at least 18 entries.
	/// </summary>
	public GameObject[] Monster;
	/// <summary>
	/// Spawn points read by index 0 to 4, including Random.Range(0, 5), so at least five transforms
	/// must be set.
	/// </summary>
	public Transform[] spawn;
	/// <summary>
	/// Overwritten every frame from GamePlayController.itemSubs; one entry is picked at random, so
	/// it needs at least one element.
	/// </summary>
	public GameObject[] itemSS;
	// Use this for initialization
	void Start()
	{
		
	}
	
	// Update is called once per frame
	void Update()
	{
		// The three arrays are reloaded before CtlMonstera runs, so this frame's checks always use
		// the controller's current arrays.
		itemSS = GetComponent<GamePlayController>().itemSubs;
		Monster = GetComponent<GamePlayController>().Monster;
		itemGun = GetComponent<GamePlayController>().itemGun;
		// Runs the schedule check every frame; only a frame where countMeter and intMon both match
		// starts anything.
		CtlMonstera();
	}

	/// <summary>
	/// Spawns the wave with the given pattern number. Every branch is a separate if, and no two
	/// share a number, so exactly one runs; an unknown number does nothing. Each WaitForSeconds(1)
	/// pauses the wave for one second of scaled game time before the next group spawns.
	/// </summary>
	IEnumerator one(int patten)
	{
		// The end marker: no enemy spawns, only the message to ool.
		if (patten == 99)
		{
			// SendMessage calls any method named wonwon on ool's components and passes 1 as the
			// argument.
			ool.SendMessage ("wonwon", 1);
		}

		if (patten == 1)
		{
			print ("patten1");
			// Every spawn uses this object's rotation, not the spawn point's, so all enemies face
			// the same way.
			Instantiate (Monster [6], spawn [2].position, transform.rotation);
			// Pattern 1 is a staggered wave: the centre point first, then points 1 and 3 one
			// second later.
			yield return new WaitForSeconds (1);
			Instantiate (Monster [6], spawn [1].position, transform.rotation);
			Instantiate (Monster [6], spawn [3].position, transform.rotation);
		}

		// All five spawn points get the same prefab in one frame, with no wait.
		if (patten == 2)
		{
			print ("patten2");
			Instantiate (Monster[6], spawn[0].position, transform.rotation);
			Instantiate (Monster[6], spawn[1].position, transform.rotation);
			Instantiate (Monster[6], spawn[2].position, transform.rotation);
			Instantiate (Monster[6], spawn[3].position, transform.rotation);
			Instantiate (Monster[6], spawn[4].position, transform.rotation);
		}

		// A three-step wedge: centre first, then the inner pair, then the outer pair, one second
		// apart.
		if (patten == 3)
		{
			print ("patten3");
			Instantiate (Monster [6], spawn [2].position, transform.rotation);
			yield return new WaitForSeconds (1);
			Instantiate (Monster [6], spawn [1].position, transform.rotation);
			Instantiate (Monster [6], spawn [3].position, transform.rotation);
			yield return new WaitForSeconds (1);
			Instantiate (Monster [6], spawn [0].position, transform.rotation);
			Instantiate (Monster [6], spawn [4].position, transform.rotation);
		}

		// Uses only the two outer points, 0 and 4.
		if (patten == 4)
		{
			print ("patten4");
			Instantiate (Monster [7], spawn [0].position, transform.rotation);
			Instantiate (Monster[7], spawn[4].position, transform.rotation);
		}

		// The second pair uses a different prefab at the same outer points, one second after the
		// first.
		if (patten == 5)
		{
			print ("patten5");
			Instantiate (Monster [7], spawn [0].position, transform.rotation);
			Instantiate (Monster[7], spawn[4].position, transform.rotation);
			yield return new WaitForSeconds (1);
			Instantiate (Monster[8], spawn[0].position, transform.rotation);
			Instantiate (Monster[8], spawn[4].position, transform.rotation);
		}

		if (patten == 6)
		{
			print ("patten6");
			Instantiate (Monster[7], spawn[0].position, transform.rotation);
			Instantiate (Monster[8], spawn[4].position, transform.rotation);
			Instantiate (Monster[7], spawn[2].position, transform.rotation);
		}

		if (patten == 7)
		{
			print ("patten7");
			Instantiate (Monster[8], spawn[0].position, transform.rotation);
			Instantiate (Monster[6], spawn[1].position, transform.rotation);
			Instantiate (Monster[8], spawn[4].position, transform.rotation);
		}

		// Three spawns at point 3, one second apart; they appear one after another at a single
		// position, not side by side.
		if (patten == 8)
		{
			print ("patten8");

			Instantiate (Monster[7], spawn[3].position, transform.rotation);
			yield return new WaitForSeconds (1);
			Instantiate (Monster[7], spawn[3].position, transform.rotation);
			yield return new WaitForSeconds (1);
			Instantiate (Monster[7], spawn[3].position, transform.rotation);
		}


		// Same as pattern 8, but at spawn point 1.
		if (patten == 9)
		{
			print ("patten9");

			Instantiate (Monster[7], spawn[1].position, transform.rotation);
			yield return new WaitForSeconds (1);
			Instantiate (Monster[7], spawn[1].position, transform.rotation);
			yield return new WaitForSeconds (1);
			Instantiate (Monster[7], spawn[1].position, transform.rotation);
		}


		// Wedge from the outside in: the outer pair, then the inner pair, then the centre, with
		// one-second gaps.
		if (patten == 10)
		{
			print ("patten10");

			Instantiate (Monster[6], spawn[0].position, transform.rotation);
			Instantiate (Monster[6], spawn[4].position, transform.rotation);
			yield return new WaitForSeconds (1);

			Instantiate (Monster[6], spawn[1].position, transform.rotation);
			Instantiate (Monster[6], spawn[3].position, transform.rotation);
			yield return new WaitForSeconds (1);

			Instantiate (Monster[6], spawn[2].position, transform.rotation);
		}


		if (patten == 11)
		{
			print ("patten11");

			Instantiate (Monster[8], spawn[2].position, transform.rotation);
			yield return new WaitForSeconds (1);

			Instantiate (Monster[6], spawn[0].position, transform.rotation);
			Instantiate (Monster[6], spawn[4].position, transform.rotation);
			yield return new WaitForSeconds (1);

			Instantiate (Monster[8], spawn[0].position, transform.rotation);
			Instantiate (Monster[8], spawn[4].position, transform.rotation);
		}

		if (patten == 12)
		{
			print ("patten12");

			Instantiate (Monster[6], spawn[0].position, transform.rotation);
			Instantiate (Monster[8], spawn[1].position, transform.rotation);
			Instantiate (Monster[6], spawn[2].position, transform.rotation);
			Instantiate (Monster[8], spawn[3].position, transform.rotation);
			Instantiate (Monster[6], spawn[4].position, transform.rotation);
		}

		if (patten == 13)
		{
			print ("patten13");

			Instantiate (Monster[7], spawn[0].position, transform.rotation);
			Instantiate (Monster[7], spawn[4].position, transform.rotation);
			yield return new WaitForSeconds (1);

			Instantiate (Monster[7], spawn[0].position, transform.rotation);
			Instantiate (Monster[7], spawn[4].position, transform.rotation);
		}


		// Two different prefabs at the centre point, the second one second after the first.
		if (patten == 14)
		{
			print ("patten14");

			Instantiate (Monster[9], spawn[2].position, transform.rotation);
			yield return new WaitForSeconds (1);
		
			Instantiate (Monster[11], spawn[2].position, transform.rotation);
		}

		// Points 0, 2 and 4 in the same frame.
		if (patten == 15)
		{
			print ("patten15");
		
			Instantiate (Monster[12], spawn[0].position, transform.rotation);
			Instantiate (Monster[12], spawn[2].position, transform.rotation);
			Instantiate (Monster[12], spawn[4].position, transform.rotation);
		}

		if (patten == 16)
		{
			print ("patten16");
		
			Instantiate (Monster[12], spawn[1].position, transform.rotation);
			Instantiate (Monster[12], spawn[3].position, transform.rotation);
		}


		// The outer pair first; one second later, three of a different prefab at points 2, 0 and
		// 4.
		if (patten == 17)
		{
			print ("patten17");
			Instantiate (Monster[7], spawn[0].position, transform.rotation);
			Instantiate (Monster[7], spawn[4].position, transform.rotation);
			yield return new WaitForSeconds (1);

			Instantiate (Monster[10], spawn[2].position, transform.rotation);

			Instantiate (Monster[10], spawn[0].position, transform.rotation);
			Instantiate (Monster[10], spawn[4].position, transform.rotation);
		}

		if (patten == 18)
		{
			print ("patten18");
			Instantiate (Monster[12], spawn[0].position, transform.rotation);
			Instantiate (Monster[10], spawn[1].position, transform.rotation);
			Instantiate (Monster[10], spawn[2].position, transform.rotation);
			Instantiate (Monster[10], spawn[3].position, transform.rotation);

			Instantiate (Monster[12], spawn[4].position, transform.rotation);
		}

		// Moves outward from the centre over two one-second steps, mixing two prefabs.
		if (patten == 19)
		{
			print ("patten19	");
		
			Instantiate (Monster[10], spawn[2].position, transform.rotation);
			yield return new WaitForSeconds (1);
	
			Instantiate (Monster[8], spawn[1].position, transform.rotation);
			Instantiate (Monster[10], spawn[3].position, transform.rotation);
			yield return new WaitForSeconds (1);
	
			Instantiate (Monster[8], spawn[0].position, transform.rotation);

			Instantiate (Monster[10], spawn[4].position, transform.rotation);
		}


		// One of the two prefabs in the second step differs from the first: index 13 at point 3.
		if (patten == 20)
		{
			print ("patten20");
		
			Instantiate (Monster[6], spawn[2].position, transform.rotation);
			yield return new WaitForSeconds (1);
	
			Instantiate (Monster[6], spawn[1].position, transform.rotation);
			Instantiate (Monster[13], spawn[3].position, transform.rotation);
		}

		if (patten == 21)
		{
			print ("patten21");
		
			Instantiate (Monster[6], spawn[1].position, transform.rotation);
			Instantiate (Monster[13], spawn[3].position, transform.rotation);
			Instantiate (Monster[6], spawn[2].position, transform.rotation);
			yield return new WaitForSeconds (1);
	
			Instantiate (Monster[12], spawn[4].position, transform.rotation);
			Instantiate (Monster[12], spawn[0].position, transform.rotation);
		}

		if (patten == 22)
		{
			print ("patten22");
		
			Instantiate (Monster[7], spawn[1].position, transform.rotation);

			Instantiate (Monster[13], spawn[2].position, transform.rotation);
			Instantiate (Monster[7], spawn[3].position, transform.rotation);
		}

		if (patten == 23)
		{
			print ("patten23");
		
			Instantiate (Monster[13], spawn[1].position, transform.rotation);
			Instantiate (Monster[13], spawn[3].position, transform.rotation);
		}


		// Four spawns in one frame; point 1 is left empty.
		if (patten == 24)
		{
			print ("patten24");
		
			Instantiate (Monster[14], spawn[4].position, transform.rotation);
			Instantiate (Monster[14], spawn[3].position, transform.rotation);
			Instantiate (Monster[14], spawn[2].position, transform.rotation);
			Instantiate (Monster[14], spawn[0].position, transform.rotation);
		}

		// Three steps one second apart, each using a different prefab.
		if (patten == 25)
		{
			print ("patten25");
		
			Instantiate (Monster[14], spawn[1].position, transform.rotation);
			Instantiate (Monster[14], spawn[3].position, transform.rotation);
			yield return new WaitForSeconds (1);
	
			Instantiate (Monster[6], spawn[4].position, transform.rotation);
			Instantiate (Monster[6], spawn[0].position, transform.rotation);
			yield return new WaitForSeconds (1);
	
			Instantiate (Monster[13], spawn[2].position, transform.rotation);
		}
		if (patten == 26)
		{
			print ("patten26");
		
			Instantiate (Monster[14], spawn[1].position, transform.rotation);
			Instantiate (Monster[14], spawn[3].position, transform.rotation);
		}

		if (patten == 27)
		{
			print ("patten27");
		
			Instantiate (Monster[8], spawn[0].position, transform.rotation);

			Instantiate (Monster[13], spawn[2].position, transform.rotation);
			Instantiate (Monster[8], spawn[4].position, transform.rotation);
		}


		// Patterns 28 to 30 each place a single prefab at the centre point.
		if (patten == 28)
		{
			print ("patten28");
		
			Instantiate (Monster[15], spawn[2].position, transform.rotation);
		}

		if (patten == 29)
		{
			print ("patten29");
			Instantiate (Monster[16], spawn[2].position, transform.rotation);
		}

		if (patten == 30)
		{
			print ("patten30");
			Instantiate (Monster[17], spawn[2].position, transform.rotation);
		}

		// Both instances appear at spawn point 0, at the same position and in the same frame.
		if (patten == 31)
		{

			print ("patten31");
			Instantiate (Monster[17], spawn[0].position, transform.rotation);
			Instantiate (Monster[17], spawn[0].position, transform.rotation);
		}

		// Same as pattern 31, but at spawn point 4.
		if (patten == 32)
		{

			print ("patten32");
			Instantiate (Monster[17], spawn[4].position, transform.rotation);
			Instantiate (Monster[17], spawn[4].position, transform.rotation);
		}

		// The centre first, then both outer points one second later.
		if (patten == 33)
		{
			print ("patten33");
			Instantiate (Monster[17], spawn[2].position, transform.rotation);
			yield return new WaitForSeconds (1);
			Instantiate (Monster[17], spawn[0].position, transform.rotation);
			Instantiate (Monster[17], spawn[4].position, transform.rotation);
		}

		if (patten == 34)
		{
			print ("patten34");
			Instantiate (Monster[17], spawn[3].position, transform.rotation);
			Instantiate (Monster[17], spawn[1].position, transform.rotation);
			yield return new WaitForSeconds (1);
			Instantiate (Monster[10], spawn[2].position, transform.rotation);
		}
	}

	/// <summary>
	/// Checks countMeter against the level's thresholds in a fixed order. Each check needs an exact
	/// countMeter value plus a set intMon value, and setting intMon to the other value in the same
	/// branch stops the same threshold from firing again on later frames. The required flag
	/// alternates from one threshold to the next, so if intMon has the wrong value when countMeter
	/// passes a value, that wave is skipped for good.
	/// </summary>
	void CtlMonstera()
	{

		// The first threshold expects intMon to be true; with timemon 0, it fires on the frame
		// countMeter equals 2.
		if (GamePlayController.countMeter == 2+timemon && GamePlayController.intMon == true) {
			// Flipping the flag before the coroutine starts is what makes this branch fire once,
			// even though countMeter stays at 2 for several frames.
			GamePlayController.intMon = false;
			// StartCoroutine does not stop earlier waves, so a wave still waiting inside one keeps
			// running after the next one starts.
			StartCoroutine (one (2));
		}

		// Expects false, which the previous threshold set, so the waves fire in order 2, 5, 10 and
		// so on.
		if (GamePlayController.countMeter == 5+timemon && GamePlayController.intMon == false) {
			GamePlayController.intMon = true;
			StartCoroutine (one (8));
		}

		if (GamePlayController.countMeter == 10+timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;
			StartCoroutine (one (9));
		}

		// Along with wave 11, this threshold places each assigned gun item at spawn points 0 to 3.
		if (GamePlayController.countMeter == 15+timemon && GamePlayController.intMon == false) {
			GamePlayController.intMon = true;
			StartCoroutine (one (11));

			// Unity's implicit bool on an Object is false for null or destroyed references, so an
			// empty slot just skips its drop.
			if (itemGun [0]) {
				Instantiate (itemGun [0], spawn [0].position, transform.rotation);
			}
			if (itemGun [1]) {
				Instantiate (itemGun [1], spawn [1].position, transform.rotation);
			}
			if (itemGun [2]) {
				Instantiate (itemGun [2], spawn [2].position, transform.rotation);
			}
			if (itemGun [3]) {
				Instantiate (itemGun [3], spawn [3].position, transform.rotation);
			}
		}

		// Comes one step after 15; whether its wave overlaps pattern 11's one-second waits depends
		// on how fast countMeter rises.
		if (GamePlayController.countMeter == 16+timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;
			StartCoroutine (one (21));
		}

		if (GamePlayController.countMeter == 25+timemon && GamePlayController.intMon == false) {
			GamePlayController.intMon = true;
			StartCoroutine (one (1));
		}
		if (GamePlayController.countMeter == 26+timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;
			StartCoroutine (one (24));
		}

		if (GamePlayController.countMeter == 35+timemon && GamePlayController.intMon == false) {
			GamePlayController.intMon = true;
			StartCoroutine (one (23));
			// Picks a random entry from itemSS and a random spawn point; the int Random.Range
			// excludes its upper bound, so the results are 0 to Length-1 and 0 to 4.
			Instantiate (itemSS [Random.Range (0, itemSS.Length)], spawn [Random.Range (0, 5)].position, transform.rotation);

		}
		// This threshold and the one at 82 repeat the gun item drop from threshold 15.
		if (GamePlayController.countMeter == 36+timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;
			StartCoroutine (one (15));

			if (itemGun [0]) {
				Instantiate (itemGun [0], spawn [0].position, transform.rotation);
			}
			if (itemGun [1]) {
				Instantiate (itemGun [1], spawn [1].position, transform.rotation);
			}
			if (itemGun [2]) {
				Instantiate (itemGun [2], spawn [2].position, transform.rotation);
			}
			if (itemGun [3]) {
				Instantiate (itemGun [3], spawn [3].position, transform.rotation);
			}
		}

		if (GamePlayController.countMeter == 37+timemon && GamePlayController.intMon == false) {
			GamePlayController.intMon = true;
			StartCoroutine (one (16));
		}
		// Thresholds 54 to 135 go on with the same alternation, reusing earlier patterns.
		if (GamePlayController.countMeter == 54+timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;
			StartCoroutine (one (26));
		}

		if (GamePlayController.countMeter == 55+timemon && GamePlayController.intMon == false) {
			GamePlayController.intMon = true;
			StartCoroutine (one (22));
		}
		if (GamePlayController.countMeter == 60+timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;
			StartCoroutine (one (10));
		}

		if (GamePlayController.countMeter == 65+timemon && GamePlayController.intMon == false) {
			GamePlayController.intMon = true;
			// This threshold and the one at 100 repeat the random item drop, here before the wave
			// starts.
			Instantiate (itemSS [Random.Range (0, itemSS.Length)], spawn [Random.Range (0, 5)].position, transform.rotation);
			StartCoroutine (one (11));
		}
		if (GamePlayController.countMeter == 70+timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;
			StartCoroutine (one (24));
		}

		if (GamePlayController.countMeter == 72+timemon && GamePlayController.intMon == false) {
			GamePlayController.intMon = true;
			StartCoroutine (one (18));
		}
		if (GamePlayController.countMeter == 80+timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;
			StartCoroutine (one (13));
		}

		if (GamePlayController.countMeter == 81+timemon && GamePlayController.intMon == false) {
			GamePlayController.intMon = true;
			StartCoroutine (one (17));
		}

		if (GamePlayController.countMeter == 82+timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;
			StartCoroutine (one (9));

			if (itemGun [0]) {
				Instantiate (itemGun [0], spawn [0].position, transform.rotation);
			}
			if (itemGun [1]) {
				Instantiate (itemGun [1], spawn [1].position, transform.rotation);
			}
			if (itemGun [2]) {
				Instantiate (itemGun [2], spawn [2].position, transform.rotation);
			}
			if (itemGun [3]) {
				Instantiate (itemGun [3], spawn [3].position, transform.rotation);
			}
		}

		if (GamePlayController.countMeter == 95+timemon && GamePlayController.intMon == false) {
			GamePlayController.intMon = true;
			StartCoroutine (one (23));
		}

		if (GamePlayController.countMeter == 96+timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;
			StartCoroutine (one (20));
		}
		if (GamePlayController.countMeter == 100+timemon && GamePlayController.intMon == false) {
			GamePlayController.intMon = true;
			Instantiate (itemSS [Random.Range (0, itemSS.Length)], spawn [Random.Range (0, 5)].position, transform.rotation);
			StartCoroutine (one (22));
		}
		if (GamePlayController.countMeter == 105+timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;
			StartCoroutine (one (19));
		}

		if (GamePlayController.countMeter == 106+timemon && GamePlayController.intMon == false) {
			GamePlayController.intMon = true;
			StartCoroutine (one (1));
		}
		// Pattern 4 sends two enemies to the outer points.
		if (GamePlayController.countMeter == 115+timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;
			StartCoroutine (one (4));
		}
			
		if (GamePlayController.countMeter == 120+timemon && GamePlayController.intMon == false) {
			GamePlayController.intMon = true;
			StartCoroutine (one (22));
		}
		if (GamePlayController.countMeter == 125+timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;
			StartCoroutine (one (24));
		}
		if (GamePlayController.countMeter == 130+timemon && GamePlayController.intMon == false) {
			GamePlayController.intMon = true;
			StartCoroutine (one (23));
		}
		// The last exact threshold leaves intMon false, the value the final check needs.
		if (GamePlayController.countMeter == 135+timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;
			StartCoroutine (one (26));
		}

		// Uses >= instead of ==, so it can fire on any later frame, and it also waits until
		// FindWithTag finds no GameObject tagged "enemy"; clearing the remaining enemies triggers
		// the end once countMeter is past 145+timemon.
		if (GamePlayController.countMeter >= 145+timemon && GamePlayController.intMon == false && !GameObject.FindWithTag("enemy")) {
			// Setting intMon to true stops this check from firing again while countMeter stays
			// past the threshold.
			GamePlayController.intMon = true;
			// Pattern 99 sends the end message to ool.
			StartCoroutine (one (99));
		}
	}
}
