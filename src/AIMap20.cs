/*
 * Drives the scripted enemy waves for one level. Each frame it copies the monster and pickup
 * prefab arrays from the GamePlayController on the same GameObject. It then compares the shared
 * static counter GamePlayController.countMeter with a fixed list of thresholds shifted by timemon.
 * A matching threshold starts the coroutine one with a pattern number, which instantiates a set of
 * Monster prefabs at the spawn points, sometimes spread over short pauses; some thresholds also
 * drop weapon or support pickups. The static flag GamePlayController.intMon flips at every step,
 * so each threshold fires once and the steps must be reached in order. When the counter is past
 * the last threshold and no enemy-tagged object remains, pattern 99 notifies ool.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Needs a GamePlayController on the same GameObject, because Update fetches it with GetComponent
/// every frame and would fail without one.
/// </summary>
public class AIMap20 : MonoBehaviour
{
	/// <summary>
	/// Offset in counter units added to every threshold in CtlMonstera. With timemon 10, the first
	/// wave fires at countMeter 12 instead of 2, and the final check waits for 190 or more.
	/// </summary>
	public int timemon;
	/// <summary>
	/// Receives the wonwon message from pattern 99 once the last threshold is passed and the field
	/// holds no enemy-tagged object.
	/// </summary>
	public GameObject ool;
	/// <summary>
	/// Weapon pickup prefabs, overwritten each frame from GamePlayController.itemGun. CtlMonstera
	/// reads indexes 0 to 3, so the array needs at least four entries.
	/// </summary>
	public GameObject[] itemGun;
	public GameObject spawn2;
	/// <summary>
	/// Enemy prefabs, overwritten each frame from GamePlayController.Monster. The patterns in one
	/// use indexes 6 to 27, so the array must hold at least 28 entries.
	/// </summary>
	public GameObject[] Monster;
	/// <summary>
	/// Spawn positions. Patterns and pickup drops use indexes 0 to 4, so at least five transforms
	/// must be assigned. Every instance takes this object's rotation, not the rotation of the spawn
	/// point.
	/// </summary>
	public Transform[] spawn;
	/// <summary>
	/// Support pickup prefabs, overwritten each frame from GamePlayController.itemSubs. One is
	/// drawn at random, so the array must not be empty; on an empty array the draw yields index 0,
	/// which is out of range.
	/// </summary>
	public GameObject[] itemSS;

	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		// Refreshed every frame, so values set on this component in the inspector are replaced by
		// the controller's arrays, and changes made on the controller show up here on the next
		// frame.
		itemSS = GetComponent<GamePlayController>().itemSubs;
		Monster = GetComponent<GamePlayController>().Monster;
		itemGun = GetComponent<GamePlayController>().itemGun;

		// Runs after the refresh, so any monster or pickup drawn this frame comes from the
		// controller's current arrays.
		CtlMonstera ();
	}

	/// <summary>
	/// Coroutine that spawns one scripted group. Each block compares patten with a distinct value,
	/// so a number selects at most one block; an unknown number spawns nothing and ends at once. A
	/// yield suspends only this run, so several runs started in the same frame (as at thresholds 15
	/// and 120) interleave their spawns.
	/// </summary>
	IEnumerator one (int patten)
	{
		if (patten == 99){
			// Pattern 99 spawns nothing. It sends wonwon with argument 1 to ool, which runs any
			// method of that name on ool's components.
			ool.SendMessage("wonwon",1);
		}
		// Staggered wedge: the centre point first, then the two points beside it one second later.
		if (patten == 1){
			print("patten1");
			Instantiate(Monster[6],spawn[2].position,transform.rotation);
			// The coroutine resumes here about one second later, while Update and CtlMonstera keep
			// running every frame in the meantime.
			yield return new WaitForSeconds(1);
			Instantiate(Monster[6],spawn[1].position,transform.rotation);
			Instantiate(Monster[6],spawn[3].position,transform.rotation);
		}
		// All five spawn points are filled in the same frame, with no pause.
		if (patten == 2){
			print("patten2");
			Instantiate(Monster[6],spawn[0].position,transform.rotation);
			Instantiate(Monster[6],spawn[1].position,transform.rotation);
			Instantiate(Monster[6],spawn[2].position,transform.rotation);
			Instantiate(Monster[6],spawn[3].position,transform.rotation);
			Instantiate(Monster[6],spawn[4].position,transform.rotation);
		}
		// Widening wave over two seconds: centre at 0 s, inner pair at 1 s, outer pair at 2 s.
		if (patten == 3) {
			print("patten3");
			Instantiate(Monster[6],spawn[2].position,transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate(Monster[6],spawn[1].position,transform.rotation);
			Instantiate(Monster[6],spawn[3].position,transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate(Monster[6],spawn[0].position,transform.rotation);
			Instantiate(Monster[6],spawn[4].position,transform.rotation);
		}
		// Monster[7] appears at the two outer points only.
		if (patten == 4){
			print("patten4");
			Instantiate(Monster[7],spawn[0].position,transform.rotation);
			Instantiate(Monster[7],spawn[4].position,transform.rotation);
		}
		// Outer pair of Monster[7], then one second later a Monster[8] at each of the same two
		// points.
		if (patten == 5){
			print("patten5");
			Instantiate(Monster[7],spawn[0].position,transform.rotation);
			Instantiate(Monster[7],spawn[4].position,transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate(Monster[8],spawn[0].position,transform.rotation);
			Instantiate(Monster[8],spawn[4].position,transform.rotation);
		}
		// Mixed three-point group: Monster[7] at the left edge and the centre, Monster[8] at the
		// right edge.
		if (patten == 6){
			print("patten6");
			Instantiate(Monster[7],spawn[0].position,transform.rotation);
			Instantiate(Monster[8],spawn[4].position,transform.rotation);
			Instantiate(Monster[7],spawn[2].position,transform.rotation);
		}
		// Monster[8] at both edges with a Monster[6] at spawn[1].
		if (patten == 7){
			print("patten7");
			Instantiate(Monster[8],spawn[0].position,transform.rotation);
			Instantiate(Monster[6],spawn[1].position,transform.rotation);
			Instantiate(Monster[8],spawn[4].position,transform.rotation);
		}
		// Three Monster[7] from the same point, spawn[3], one second apart, so the last appears
		// two seconds after the first.
		if (patten == 8){
			print("patten8");
			Instantiate(Monster[7],spawn[3].position,transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate(Monster[7],spawn[3].position,transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate(Monster[7],spawn[3].position,transform.rotation);
		}
		// Same timing as pattern 8, but from spawn[1].
		if (patten == 9){
			print("patten9");
			Instantiate(Monster[7],spawn[1].position,transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate(Monster[7],spawn[1].position,transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate(Monster[7],spawn[1].position,transform.rotation);
		}
		// Pattern 3 in reverse order: outer pair at 0 s, inner pair at 1 s, centre at 2 s.
		if (patten == 10){
			print("patten10");
			Instantiate(Monster[6],spawn[0].position,transform.rotation);
			Instantiate(Monster[6],spawn[4].position,transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate(Monster[6],spawn[1].position,transform.rotation);
			Instantiate(Monster[6],spawn[3].position,transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate(Monster[6],spawn[2].position,transform.rotation);
		}
		// Monster[8] at the centre, then Monster[6] at both edges after 1 s, then Monster[8] at
		// both edges after 2 s.
		if (patten == 11){
			print("patten11");
			Instantiate(Monster[8],spawn[2].position,transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate(Monster[6],spawn[0].position,transform.rotation);
			Instantiate(Monster[6],spawn[4].position,transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate(Monster[8],spawn[0].position,transform.rotation);
			Instantiate(Monster[8],spawn[4].position,transform.rotation);
		}
		// Fills all five points at once, alternating Monster[6] and Monster[8] from left to right.
		if (patten == 12){
			print("patten12");
			Instantiate(Monster[6],spawn[0].position,transform.rotation);
			Instantiate(Monster[8],spawn[1].position,transform.rotation);
			Instantiate(Monster[6],spawn[2].position,transform.rotation);
			Instantiate(Monster[8],spawn[3].position,transform.rotation);
			Instantiate(Monster[6],spawn[4].position,transform.rotation);
		}
		// Two rounds of Monster[7] at the outer points, one second apart, for four in total.
		if (patten == 13){
			print("patten13");
			Instantiate(Monster[7],spawn[0].position,transform.rotation);
			Instantiate(Monster[7],spawn[4].position,transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate(Monster[7],spawn[0].position,transform.rotation);
			Instantiate(Monster[7],spawn[4].position,transform.rotation);
		}
		// Two kinds at the centre: Monster[9], then Monster[11] one second later.
		if (patten == 14){
			print("patten14");
			Instantiate(Monster[9],spawn[2].position,transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate(Monster[11],spawn[2].position,transform.rotation);
		}
		// Monster[12] at the two edges and the centre in the same frame.
		if (patten == 15){
			print("patten15");
			Instantiate(Monster[12],spawn[0].position,transform.rotation);
			Instantiate(Monster[12],spawn[2].position,transform.rotation);
			Instantiate(Monster[12],spawn[4].position,transform.rotation);
		}
		if (patten == 16){
			print("patten16");
			Instantiate(Monster[12],spawn[1].position,transform.rotation);
			Instantiate(Monster[12],spawn[3].position,transform.rotation);
		}
		// Outer pair of Monster[7], then after 1 s a Monster[10] at the centre and both edges.
		if (patten == 17){
			print("patten17");
			Instantiate(Monster[7],spawn[0].position,transform.rotation);
			Instantiate(Monster[7],spawn[4].position,transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate(Monster[10],spawn[2].position,transform.rotation);
			Instantiate(Monster[10],spawn[0].position,transform.rotation);
			Instantiate(Monster[10],spawn[4].position,transform.rotation);
		}
		// All five points at once: Monster[12] at the edges and Monster[10] on the three inner
		// points.
		if (patten == 18){
			print("patten18");
			Instantiate(Monster[12],spawn[0].position,transform.rotation);
			Instantiate(Monster[10],spawn[1].position,transform.rotation);
			Instantiate(Monster[10],spawn[2].position,transform.rotation);
			Instantiate(Monster[10],spawn[3].position,transform.rotation);
			Instantiate(Monster[12],spawn[4].position,transform.rotation);
		}
		// Widening wave like pattern 3, with Monster[10] on the centre and right side and
		// Monster[8] on the left.
		if (patten == 19){
			print("patten19	");
			Instantiate(Monster[10],spawn[2].position,transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate(Monster[8],spawn[1].position,transform.rotation);
			Instantiate(Monster[10],spawn[3].position,transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate(Monster[8],spawn[0].position,transform.rotation);
			Instantiate(Monster[10],spawn[4].position,transform.rotation);
		}
		// Monster[6] at the centre, then after 1 s a Monster[6] left of centre and a Monster[13]
		// right of centre.
		if (patten == 20){
			print("patten20");
			Instantiate(Monster[6],spawn[2].position,transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate(Monster[6],spawn[1].position,transform.rotation);
			Instantiate(Monster[13],spawn[3].position,transform.rotation);
		}
		// Inner group of three at once, then after 1 s a Monster[12] at each edge.
		if (patten == 21){
			print("patten21");
			Instantiate(Monster[6],spawn[1].position,transform.rotation);
			Instantiate(Monster[13],spawn[3].position,transform.rotation);
			Instantiate(Monster[6],spawn[2].position,transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate(Monster[12],spawn[4].position,transform.rotation);
			Instantiate(Monster[12],spawn[0].position,transform.rotation);
		}
		if (patten == 22){
			print("patten22");
			Instantiate(Monster[7],spawn[1].position,transform.rotation);
			Instantiate(Monster[13],spawn[2].position,transform.rotation);
			Instantiate(Monster[7],spawn[3].position,transform.rotation);
		}
		// Only the inner pair, spawn[1] and spawn[3], each with Monster[13].
		if (patten == 23){
			print("patten23");
			Instantiate(Monster[13],spawn[1].position,transform.rotation);
			Instantiate(Monster[13],spawn[3].position,transform.rotation);
		}
		// Monster[14] on four points, every point except spawn[1].
		if (patten == 24){
			print("patten24");
			Instantiate(Monster[14],spawn[4].position,transform.rotation);
			Instantiate(Monster[14],spawn[3].position,transform.rotation);
			Instantiate(Monster[14],spawn[2].position,transform.rotation);
			Instantiate(Monster[14],spawn[0].position,transform.rotation);
		}
		// Three rounds one second apart: Monster[14] inner pair, Monster[6] outer pair, then
		// Monster[13] at the centre.
		if (patten == 25){
			print("patten25");
			Instantiate(Monster[14],spawn[1].position,transform.rotation);
			Instantiate(Monster[14],spawn[3].position,transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate(Monster[6],spawn[4].position,transform.rotation);
			Instantiate(Monster[6],spawn[0].position,transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate(Monster[13],spawn[2].position,transform.rotation);
		}
		if (patten == 26){
			print("patten26");
			Instantiate(Monster[14],spawn[1].position,transform.rotation);
			Instantiate(Monster[14],spawn[3].position,transform.rotation);
		}
		if (patten == 27){
			print("patten27");
			Instantiate(Monster[8],spawn[0].position,transform.rotation);
			Instantiate(Monster[13],spawn[2].position,transform.rotation);
			Instantiate(Monster[8],spawn[4].position,transform.rotation);
		}
		// Patterns 28 to 30 each put a single monster at the centre: Monster[15], Monster[16] and
		// Monster[17].
		if (patten == 28){
			print("patten28");
			Instantiate(Monster[15],spawn[2].position,transform.rotation);
		}
		if (patten == 29){
			print("patten29");
			Instantiate(Monster[16],spawn[2].position,transform.rotation);
		}
		if (patten == 30){
			print("patten30");
			Instantiate(Monster[17],spawn[2].position,transform.rotation);
		}
		// Two Monster[17] are created in the same frame at the same spawn point, so both start at
		// one position.
		if (patten == 31){
			print("patten31");
			Instantiate(Monster[17],spawn[0].position,transform.rotation);
			Instantiate(Monster[17],spawn[0].position,transform.rotation);
		}
		if (patten == 32){
			print("patten32");
			Instantiate(Monster[17],spawn[4].position,transform.rotation);
			Instantiate(Monster[17],spawn[4].position,transform.rotation);
		}
		if (patten == 33){
			print("patten33");
			Instantiate(Monster[17],spawn[2].position,transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate(Monster[17],spawn[0].position,transform.rotation);
			Instantiate(Monster[17],spawn[4].position,transform.rotation);
		}
		// Inner pair of Monster[17], then a Monster[10] at the centre one second later.
		if (patten == 34){
			print("patten34");
			Instantiate(Monster[17],spawn[3].position,transform.rotation);
			Instantiate(Monster[17],spawn[1].position,transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate(Monster[10],spawn[2].position,transform.rotation);
		}
		if (patten == 35){
			print("patten35");
			Instantiate(Monster[18],spawn[2].position,transform.rotation);
		}
		if (patten == 36){
			print("patten36");
			Instantiate(Monster[18],spawn[1].position,transform.rotation);
			Instantiate(Monster[18],spawn[3].position,transform.rotation);
		}
		if (patten == 37){
			print("patten37");
			Instantiate(Monster[18],spawn[0].position,transform.rotation);
			Instantiate(Monster[18],spawn[1].position,transform.rotation);
		}
		// Widening wave of Monster[18] over two seconds, except that the left edge at 2 s gets a
		// Monster[10].
		if (patten == 38){
			print("patten38");
			Instantiate(Monster[18],spawn[2].position,transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate(Monster[18],spawn[1].position,transform.rotation);
			Instantiate(Monster[18],spawn[3].position,transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate(Monster[10],spawn[0].position,transform.rotation);
			Instantiate(Monster[18],spawn[4].position,transform.rotation);
		}
		// Patterns 39 to 41 use Monster[19] at the centre, the inner pair and the outer pair.
		if (patten == 39){
			print("patten39");
			Instantiate(Monster[19],spawn[2].position,transform.rotation);
		}
		if (patten == 40){
			print("patten40");
			Instantiate(Monster[19],spawn[1].position,transform.rotation);
			Instantiate(Monster[19],spawn[3].position,transform.rotation);
		}
		if (patten == 41){
			print("patten41");
			Instantiate(Monster[19],spawn[0].position,transform.rotation);
			Instantiate(Monster[19],spawn[4].position,transform.rotation);
		}
		// Patterns 42 to 46 use Monster[20] in different point sets, from two points up to three.
		if (patten == 42){
			print("patten42");
			Instantiate(Monster[20],spawn[1].position,transform.rotation);
			Instantiate(Monster[20],spawn[3].position,transform.rotation);
		}
		if (patten == 43){
			print("patten43");
			Instantiate(Monster[20],spawn[0].position,transform.rotation);
			Instantiate(Monster[20],spawn[2].position,transform.rotation);
			Instantiate(Monster[20],spawn[4].position,transform.rotation);
		}
		if (patten == 44){
			print("patten44");
			Instantiate(Monster[20],spawn[4].position,transform.rotation);
			Instantiate(Monster[20],spawn[3].position,transform.rotation);
		}
		if (patten == 45){
			print("patten45");
			Instantiate(Monster[20],spawn[0].position,transform.rotation);
			Instantiate(Monster[20],spawn[1].position,transform.rotation);
		}
		if (patten == 46){
			print("patten46");
			Instantiate(Monster[20],spawn[1].position,transform.rotation);
			Instantiate(Monster[20],spawn[2].position,transform.rotation);
			Instantiate(Monster[20],spawn[3].position,transform.rotation);
		}
		// Patterns 47 to 50 use Monster[21]: single centre, outer pair, a staggered pair and a
		// left-of-centre pair.
		if (patten == 47){
			print("patten47");
			Instantiate(Monster[21],spawn[2].position,transform.rotation);
		}
		if (patten == 48){
			print("patten48");
			Instantiate(Monster[21],spawn[0].position,transform.rotation);
			Instantiate(Monster[21],spawn[4].position,transform.rotation);
		}
		if (patten == 49){
			print("patten49");
			// Patterns 49 and 60 are the only groups that pause half a second instead of one
			// second between spawns.
			Instantiate(Monster[21],spawn[0].position,transform.rotation);
			yield return new WaitForSeconds(0.5f);
			Instantiate(Monster[21],spawn[3].position,transform.rotation);
		}
		if (patten == 50){
			print("patten50");
			Instantiate(Monster[21],spawn[1].position,transform.rotation);
			Instantiate(Monster[21],spawn[2].position,transform.rotation);
		}
		// Monster[22] at the edges and the centre; pattern 52 uses the inner pair instead.
		if (patten == 51){
			print("patten51");
			Instantiate(Monster[22],spawn[0].position,transform.rotation);
			Instantiate(Monster[22],spawn[2].position,transform.rotation);
			Instantiate(Monster[22],spawn[4].position,transform.rotation);
		}
		if (patten == 52){
			print("patten52");
			Instantiate(Monster[22],spawn[1].position,transform.rotation);
			Instantiate(Monster[22],spawn[3].position,transform.rotation);
		}
		// Patterns 53 to 55 use Monster[23]; pattern 54 is a single spawn at spawn[1].
		if (patten == 53){
			print("patten53");
			Instantiate(Monster[23],spawn[1].position,transform.rotation);
			Instantiate(Monster[23],spawn[3].position,transform.rotation);
		}
		if (patten == 54){
			print("patten54");
			Instantiate(Monster[23],spawn[1].position,transform.rotation);
		}
		if (patten == 55){
			print("patten55");
			Instantiate(Monster[23],spawn[0].position,transform.rotation);
			Instantiate(Monster[23],spawn[4].position,transform.rotation);
		}
		// Patterns 56 to 59 use Monster[24], from one point up to three.
		if (patten == 56){
			print("patten56");
			Instantiate(Monster[24],spawn[0].position,transform.rotation);
		}
		if (patten == 57){
			print("patten57");
			Instantiate(Monster[24],spawn[1].position,transform.rotation);
			Instantiate(Monster[24],spawn[3].position,transform.rotation);
		}
		if (patten == 58){
			print("patten58");
			Instantiate(Monster[24],spawn[0].position,transform.rotation);
			Instantiate(Monster[24],spawn[1].position,transform.rotation);
			Instantiate(Monster[24],spawn[2].position,transform.rotation);
		}
		if (patten == 59){
			print("patten59");
			Instantiate(Monster[24],spawn[4].position,transform.rotation);
			Instantiate(Monster[24],spawn[3].position,transform.rotation);
			Instantiate(Monster[24],spawn[2].position,transform.rotation);
		}
		// Monster[25] at the left edge, then at the right edge half a second later.
		if (patten == 60){
			print("patten60");
			Instantiate(Monster[25],spawn[0].position,transform.rotation);
			yield return new WaitForSeconds(0.5f);
			Instantiate(Monster[25],spawn[4].position,transform.rotation);
		}
		// Two Monster[25] from the centre, one second apart.
		if (patten == 61){
			print("patten61");
			Instantiate(Monster[25],spawn[2].position,transform.rotation);
			yield return new WaitForSeconds(1);
			Instantiate(Monster[25],spawn[2].position,transform.rotation);
		}
		if (patten == 62){
			print("patten62");
			Instantiate(Monster[25],spawn[1].position,transform.rotation);
			Instantiate(Monster[25],spawn[3].position,transform.rotation);
		}
		if (patten == 63){
			print("patten63");
			Instantiate(Monster[25],spawn[1].position,transform.rotation);
			Instantiate(Monster[25],spawn[3].position,transform.rotation);
		}
		// Monster[25] on the inner pair with a Monster[26] between them, all in one frame.
		if (patten == 64){
			print("patten64");
			Instantiate(Monster[25],spawn[1].position,transform.rotation);
			Instantiate(Monster[26],spawn[2].position,transform.rotation);
			Instantiate(Monster[25],spawn[3].position,transform.rotation);
		}
		if (patten == 65){
			print("patten65");
			Instantiate(Monster[26],spawn[2].position,transform.rotation);
		}
		if (patten == 66){
			print("patten66");
			Instantiate(Monster[26],spawn[1].position,transform.rotation);
			Instantiate(Monster[26],spawn[3].position,transform.rotation);
		}
		// Patterns 67 to 71 use Monster[27], one or two at a time, with no pauses.
		if (patten == 67){
			print("patten67");
			Instantiate(Monster[27],spawn[2].position,transform.rotation);
		}
		if (patten == 68){
			print("patten68");
			Instantiate(Monster[27],spawn[1].position,transform.rotation);
			Instantiate(Monster[27],spawn[3].position,transform.rotation);
		}
		if (patten == 69){
			print("patten69");
			Instantiate(Monster[27],spawn[0].position,transform.rotation);
			Instantiate(Monster[27],spawn[3].position,transform.rotation);
		}
		if (patten == 70){
			print("patten70");
			Instantiate(Monster[27],spawn[1].position,transform.rotation);
			Instantiate(Monster[27],spawn[4].position,transform.rotation);
		}
		if (patten == 71){
			print("patten71");
			Instantiate(Monster[27],spawn[0].position,transform.rotation);
			Instantiate(Monster[27],spawn[4].position,transform.rotation);
		}
	}
		///End Patten.

	void CtlMonstera() {
		// Each step requires the counter to equal its threshold plus timemon and the flag to hold
		// the value the previous step left, then flips the flag. The step therefore fires on the
		// first frame the counter reaches the value and not again while it stays there. Example
		// with timemon 0: intMon true at countMeter 2 starts pattern 47 and sets the flag false;
		// later frames still at 2 fail; at 5 pattern 40 runs and sets it true. The chain starts
		// only if intMon is true when the counter first equals 2+timemon.
		if (GamePlayController.countMeter == 2+timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;
			StartCoroutine(one(47));
		}
		// If the counter moves past a threshold without ever equalling it, that step is skipped
		// and the flag keeps its old value. The next step, which expects the opposite value, is
		// then skipped too, and the chain resumes at the step after it.
		if (GamePlayController.countMeter == 5+timemon && GamePlayController.intMon == false) {
			GamePlayController.intMon = true;
			StartCoroutine(one(40));
		}
		// Thresholds 5 and 6 are one counter step apart, so patterns 40 and 48 start on
		// consecutive counter values.
		if (GamePlayController.countMeter == 6 + timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;
			StartCoroutine(one(48));

			// Random.Range with int bounds excludes the upper bound, so this draws an itemGun
			// index from 0 to 3 and a spawn index from 0 to 4. For example, rolls of 2 and 4 drop
			// itemGun[2] at spawn[4].
			Instantiate (itemGun [Random.Range (0, 4)], spawn [Random.Range (0, 5)].position, transform.rotation);
		}
		if (GamePlayController.countMeter == 15+timemon && GamePlayController.intMon == false) {
			GamePlayController.intMon = true;
			// Both coroutines start in the same frame and run side by side, putting a Monster[17]
			// at the centre and two more at spawn[4].
			StartCoroutine(one(30));
			StartCoroutine(one(32));
		}
		if (GamePlayController.countMeter == 24+timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;
			StartCoroutine(one(9));
		}
		if (GamePlayController.countMeter == 25+timemon && GamePlayController.intMon == false) {
			GamePlayController.intMon = true;
			// Pattern 49 spawns Monster[21] at spawn[0], then another at spawn[3] half a second
			// later.
			StartCoroutine(one(49));
		}
		if (GamePlayController.countMeter == 30+timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;
			StartCoroutine(one(46));
		}
		if (GamePlayController.countMeter == 35+timemon && GamePlayController.intMon == false) {
			GamePlayController.intMon = true;
			StartCoroutine(one(42));
		}
		if (GamePlayController.countMeter == 40+timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;

			// Random.Range(0, itemSS.Length) can return any index of itemSS. The pickup spawns in
			// the same frame that pattern 50 starts.
			Instantiate (itemSS [Random.Range (0, itemSS.Length)], spawn [Random.Range (0, 5)].position, transform.rotation);
			StartCoroutine(one(50));
		}
		if (GamePlayController.countMeter == 45+timemon && GamePlayController.intMon == false) {
			GamePlayController.intMon = true;
			StartCoroutine(one(38));
		}
		if (GamePlayController.countMeter == 50+timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;
			StartCoroutine(one(46));
		}
		if (GamePlayController.countMeter == 55+timemon && GamePlayController.intMon == false) {
			GamePlayController.intMon = true;
			StartCoroutine(one(42));
			Instantiate (itemSS [Random.Range (0, itemSS.Length)], spawn [Random.Range (0, 5)].position, transform.rotation);
		}
		if (GamePlayController.countMeter == 60+timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;
			StartCoroutine(one(50));
		}
		if (GamePlayController.countMeter == 65+timemon && GamePlayController.intMon == false) {
			GamePlayController.intMon = true;
			StartCoroutine(one(38));

			// A GameObject converts to false when it is unassigned or destroyed, so empty gun
			// slots are skipped. Each gun that is present lands at the spawn point with its own
			// index.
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
		if (GamePlayController.countMeter == 70+timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;
			StartCoroutine(one(46));
		}
		if (GamePlayController.countMeter == 75+timemon && GamePlayController.intMon == false) {
			GamePlayController.intMon = true;
			StartCoroutine(one(49));
		}
		if (GamePlayController.countMeter == 80+timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;
			StartCoroutine(one(40));
		}
		if (GamePlayController.countMeter == 85+timemon && GamePlayController.intMon == false) {
			GamePlayController.intMon = true;
			StartCoroutine(one(43));
		}
		if (GamePlayController.countMeter == 90+timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;
			StartCoroutine(one(51));
			Instantiate (itemSS [Random.Range (0, itemSS.Length)], spawn [Random.Range (0, 5)].position, transform.rotation);
		}
		if (GamePlayController.countMeter == 95+timemon && GamePlayController.intMon == false) {
			GamePlayController.intMon = true;
			StartCoroutine(one(52));
		}
		if (GamePlayController.countMeter == 100+timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;
			StartCoroutine(one(35));
		}
		if (GamePlayController.countMeter == 105+timemon && GamePlayController.intMon == false) {
			GamePlayController.intMon = true;
			StartCoroutine(one(13));
		}
		if (GamePlayController.countMeter == 110+timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;
			StartCoroutine(one(52));
		}
		if (GamePlayController.countMeter == 115+timemon && GamePlayController.intMon == false) {
			GamePlayController.intMon = true;
			StartCoroutine(one(42));
		}
		// Follows threshold 115 by one counter step and repeats the four-gun drop from threshold
		// 65.
		if (GamePlayController.countMeter == 116+timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;
			StartCoroutine(one(13));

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
		if (GamePlayController.countMeter == 120+timemon && GamePlayController.intMon == false) {
			GamePlayController.intMon = true;
			// Three patterns start together: 37 adds two Monster[18] on the left, 44 adds two
			// Monster[20] on the right, and 30 adds a Monster[17] at the centre.
			StartCoroutine(one(37));
			StartCoroutine(one(44));
			StartCoroutine(one(30));
		}
		if (GamePlayController.countMeter == 125+timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;
			StartCoroutine(one(50));
		}
		if (GamePlayController.countMeter == 130+timemon && GamePlayController.intMon == false) {
			GamePlayController.intMon = true;
			Instantiate (itemSS [Random.Range (0, itemSS.Length)], spawn [Random.Range (0, 5)].position, transform.rotation);
			StartCoroutine(one(52));
		}
		if (GamePlayController.countMeter == 135+timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;
			StartCoroutine(one(35));
		}
		if (GamePlayController.countMeter == 140+timemon && GamePlayController.intMon == false) {
			GamePlayController.intMon = true;
			StartCoroutine(one(46));
		}
		// Comes one step after threshold 140, so patterns 46 and 48 start on consecutive counter
		// values.
		if (GamePlayController.countMeter == 141+timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;
			StartCoroutine(one(48));
		}
		if (GamePlayController.countMeter == 146+timemon && GamePlayController.intMon == false) {
			GamePlayController.intMon = true;
			StartCoroutine(one(19));
		}
		if (GamePlayController.countMeter == 150+timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;
			StartCoroutine(one(39));
		}
		if (GamePlayController.countMeter == 155+timemon && GamePlayController.intMon == false) {
			GamePlayController.intMon = true;
			StartCoroutine(one(1));
			Instantiate (itemSS [Random.Range (0, itemSS.Length)], spawn [Random.Range (0, 5)].position, transform.rotation);
		}
		if (GamePlayController.countMeter == 160+timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;
			StartCoroutine(one(34));
		}
		if (GamePlayController.countMeter == 165+timemon && GamePlayController.intMon == false) {
			GamePlayController.intMon = true;
			StartCoroutine(one(52));
		}
		// Last equality step. It leaves the flag false, which the final check requires.
		if (GamePlayController.countMeter == 168+timemon && GamePlayController.intMon == true) {
			GamePlayController.intMon = false;
			StartCoroutine(one(42));
		}
		// Uses >= instead of equality, so the check waits any number of frames until the counter
		// is at or past 180+timemon and FindWithTag returns null, meaning no active object tagged
		// enemy remains. Setting the flag true keeps this from firing again on later frames while
		// the flag stays true.
		if (GamePlayController.countMeter >= 180+timemon && GamePlayController.intMon == false && GameObject.FindWithTag("enemy") == null) {
			GamePlayController.intMon = true;
			StartCoroutine(one(99));
		}
	}
}
