/*
 * Spawns fixed monster waves as the shared GamePlayController.countMeter reaches set values, then
 * sends a win message once the count is at least 100 and no enemy-tagged object is found. Every
 * frame, Update copies the prefab arrays from the GamePlayController on the same GameObject and
 * starts CtlMonstera as a coroutine. CtlMonstera picks at most one wave through an else-if chain.
 * Each wave needs the static intMon flag to hold the value the previous wave left, and it flips
 * the flag before its first wait, so coroutines started on later frames at the same count fail the
 * test.
 */
using UnityEngine;
using System.Collections;

public class AIMap2a : MonoBehaviour {

	/// <summary>
	/// Spawn points. The waves read indices 0 to 4, so this needs at least five entries.
	/// </summary>
	public Transform[] spawn;
	/// <summary>
	/// Receives the "wonwon" message with argument 1 when the map is cleared.
	/// </summary>
	public GameObject ool ;
	/// <summary>
	/// Overwritten every frame from GamePlayController.Monster, so an Inspector value does not
	/// persist during play. The waves read indices 0, 1 and 3.
	/// </summary>
	public GameObject[] Monster ;
	
	public GameObject[] itemGun;
	public GameObject[] itemSS;
	
	void Start () {
	

	}
	
	// Update is called once per frame
	void Update () {
		
		Monster = GetComponent<GamePlayController>().Monster;
		itemGun = GetComponent<GamePlayController>().itemGun ;
		itemSS  = GetComponent<GamePlayController>().itemSubs ;
		// A new coroutine starts every frame, and on most frames no branch matches, so it ends at
		// once. A wave with waits keeps running in its own coroutine while later frames start
		// others.
		StartCoroutine (CtlMonstera ());
		
	}
	/// <summary>
	/// The first wave needs intMon true, and the waves at 2, 10, 20, 30, 45, 55, 65, 70, 80, 90 and
	/// 100 alternate what they need. If countMeter skips a value, the flag is not flipped. For
	/// example, skipping 10 leaves intMon false, so the wave at 20, which needs true, is also
	/// missed, and the wave at 30 fires next.
	/// </summary>
	IEnumerator CtlMonstera() {
	
	
		if(GamePlayController.countMeter == 2&& GamePlayController.intMon )
		{
			// Cleared before the first yield so that coroutines started during the waits fail this
			// test. The four Monster[1] appear at 0.5, 1, 1.5 and 2 seconds.
			GamePlayController.intMon = false;
			yield  return new WaitForSeconds (0.5f);
			Instantiate (Monster[1], spawn[1].position, transform.rotation);
			yield  return new WaitForSeconds (0.5f);
			Instantiate (Monster[1], spawn[2].position, transform.rotation);
			yield  return new WaitForSeconds (0.5f);
			Instantiate (Monster[1], spawn[0].position, transform.rotation);
			yield  return new WaitForSeconds (0.5f);
			Instantiate (Monster[1], spawn[4].position, transform .rotation );
			
			
		}
		else if(GamePlayController.countMeter == 10&& !GamePlayController.intMon )
		{
			GamePlayController.intMon = true;
			// The first monster spawns at once, then one per second, and spawn[3] is used twice.
			Instantiate (Monster[1], spawn[0].position, transform.rotation);
			yield  return new WaitForSeconds (1f);
			Instantiate (Monster[1], spawn[3].position, transform.rotation);
			yield  return new WaitForSeconds (1f);
			Instantiate (Monster[1], spawn[3].position, transform.rotation);
			yield  return new WaitForSeconds (1f);
			Instantiate (Monster[1], spawn[4].position, transform .rotation );
			
			
		}
		else if(GamePlayController.countMeter == 20&& GamePlayController.intMon )
		{
			GamePlayController.intMon = false;
			Instantiate (Monster[3], spawn[2].position, transform.rotation);
			yield  return new WaitForSeconds (0.5f);
			Instantiate (Monster[1], spawn[1].position, transform.rotation);
			yield  return new WaitForSeconds (0.5f);
			Instantiate (Monster[1], spawn[2].position, transform.rotation);
			yield  return new WaitForSeconds (0.5f);
			Instantiate (Monster[3], spawn[0].position, transform.rotation);
			yield  return new WaitForSeconds (0.5f);
			Instantiate (Monster[1], spawn[4].position, transform .rotation );
			
			
		}
		else if(GamePlayController.countMeter == 30&& !GamePlayController.intMon )
		{
			// All five spawn in the same frame with no waits.
			GamePlayController.intMon = true;
			Instantiate (Monster[1], spawn[0].position, transform.rotation);
			Instantiate (Monster[1], spawn[3].position, transform.rotation);
			Instantiate (Monster[3], spawn[4].position, transform .rotation );
			Instantiate (Monster[3], spawn[1].position, transform.rotation);
			Instantiate (Monster[3], spawn[2].position, transform.rotation);
			
		}else 
		if(GamePlayController.countMeter ==35)
		{  yield break;
			
		}
		else if(GamePlayController.countMeter ==45&& GamePlayController.intMon )
		{
			// Counts 35 and 60 are caught just before their next waves and end the coroutine with
			// nothing spawned and the flag unchanged. This wave spawns five monsters together,
			// including a Monster[0], then four more 0.5 s apart.
			GamePlayController.intMon = false;
			Instantiate (Monster[0], spawn[0].position, transform.rotation);
			Instantiate (Monster[3], spawn[3].position, transform.rotation);
			Instantiate (Monster[3], spawn[4].position, transform .rotation );
			Instantiate (Monster[1], spawn[1].position, transform.rotation);
			Instantiate (Monster[3], spawn[2].position, transform.rotation);
			yield  return new WaitForSeconds (0.5f);
			
			
			Instantiate (Monster[1], spawn[1].position, transform.rotation);
			
			yield  return new WaitForSeconds (0.5f);
			Instantiate (Monster[1], spawn[2].position, transform.rotation);
			yield  return new WaitForSeconds (0.5f);
			Instantiate (Monster[3], spawn[0].position, transform.rotation);
			yield  return new WaitForSeconds (0.5f);
			Instantiate (Monster[1], spawn[4].position, transform .rotation );
			
			
		}
		else if(GamePlayController.countMeter ==55 && !GamePlayController.intMon )
		{
			GamePlayController.intMon = true;
			Instantiate (Monster[3], spawn[0].position, transform.rotation);
			Instantiate (Monster[3], spawn[3].position, transform.rotation);
			Instantiate (Monster[1], spawn[4].position, transform .rotation );
			Instantiate (Monster[1], spawn[1].position, transform.rotation);
			Instantiate (Monster[3], spawn[2].position, transform.rotation);
			
			
		}else 
			if(GamePlayController.countMeter == 60)
		{  yield break;
			
		}
		else if(GamePlayController.countMeter ==65 && GamePlayController.intMon )
		{
			GamePlayController.intMon = false;
			Instantiate (Monster[1], spawn[0].position, transform.rotation);
			Instantiate (Monster[3], spawn[3].position, transform.rotation);
			Instantiate (Monster[1], spawn[4].position, transform .rotation );
			Instantiate (Monster[1], spawn[1].position, transform.rotation);
			Instantiate (Monster[3], spawn[2].position, transform.rotation);
			
		}
		else if(GamePlayController.countMeter == 70 && !GamePlayController.intMon )
		{
			GamePlayController.intMon = true;
			Instantiate (Monster[3], spawn[2].position, transform.rotation);
			yield  return new WaitForSeconds (0.5f);
			Instantiate (Monster[1], spawn[1].position, transform.rotation);
			yield  return new WaitForSeconds (0.5f);
			Instantiate (Monster[1], spawn[2].position, transform.rotation);
			yield  return new WaitForSeconds (0.5f);
			Instantiate (Monster[3], spawn[0].position, transform.rotation);
			yield  return new WaitForSeconds (0.5f);
			Instantiate (Monster[1], spawn[4].position,transform .rotation );
			
		}
		else if(GamePlayController.countMeter ==80 && GamePlayController.intMon )
		{
			GamePlayController.intMon = false;
			Instantiate (Monster[3], spawn[2].position, transform.rotation);
			yield  return new WaitForSeconds (0.5f);
			Instantiate (Monster[1], spawn[1].position, transform.rotation);
			yield  return new WaitForSeconds (0.5f);
			Instantiate (Monster[1], spawn[2].position, transform.rotation);
			yield  return new WaitForSeconds (0.5f);
			Instantiate (Monster[3], spawn[0].position, transform.rotation);
			yield  return new WaitForSeconds (0.5f);
			Instantiate (Monster[1], spawn[4].position, transform .rotation );
			
		}
		else if(GamePlayController.countMeter == 90 && !GamePlayController.intMon )
		{
			GamePlayController.intMon = true;
			Instantiate (Monster[3], spawn[2].position, transform.rotation);
			yield  return new WaitForSeconds (0.5f);
			Instantiate (Monster[1], spawn[1].position, transform.rotation);
			yield  return new WaitForSeconds (0.5f);
			Instantiate (Monster[1], spawn[2].position, transform.rotation);
			yield  return new WaitForSeconds (0.5f);
			Instantiate (Monster[3], spawn[0].position, transform.rotation);
			yield  return new WaitForSeconds (0.5f);
			Instantiate (Monster[3], spawn[4].position,transform .rotation );
		}
		else if(GamePlayController.countMeter == 100 && GamePlayController.intMon )
		{
			// The last fixed wave leaves intMon false, which the check below needs.
			GamePlayController.intMon = false;
			Instantiate (Monster[3], spawn[2].position, transform.rotation);
			yield  return new WaitForSeconds (0.5f);
			Instantiate (Monster[1], spawn[1].position, transform.rotation);
			yield  return new WaitForSeconds (0.5f);
			Instantiate (Monster[1], spawn[2].position, transform.rotation);
			yield  return new WaitForSeconds (0.5f);
			Instantiate (Monster[3], spawn[0].position, transform.rotation);
			yield  return new WaitForSeconds (0.5f);
			Instantiate (Monster[3], spawn[4].position, transform .rotation );
		}
		else if(GamePlayController.countMeter >= 100&& !GamePlayController.intMon )
			
			if(GameObject.FindWithTag("enemy")==null)
			{
			// The nested if is the whole body of the else-if. With a count of 100 or more and
			// intMon false, the win message waits until GameObject.FindWithTag("enemy") returns
			// null, meaning no active object has that tag. Setting the flag first makes later
			// frames fail the !intMon test.
			GamePlayController.intMon = true;
			ool.SendMessage("wonwon", 1);
			
		}
		
		
	}
	
}
