/*
 * Runs a fixed series of monster waves keyed to GamePlayController.countMeter. Each frame, Update
 * reloads the Monster prefabs from the GamePlayController on the same object and starts
 * CtlMonstera, which runs at most one branch for the current countMeter value. Each wave branch
 * needs the shared static GamePlayController.intMon to hold a set value and flips it before its
 * first yield, so the wave starts once and the next wave, which expects the opposite value,
 * becomes eligible. Once countMeter reaches 100 and no object tagged "enemy" is found, ool is sent
 * "wonwon".
 */
using UnityEngine;
using System.Collections;

public class AIMap3a : MonoBehaviour
{
    /// <summary>
    /// Receives the "wonwon" message with argument 1 once countMeter is at or past 100 and no
    /// enemy-tagged object is left.
    /// </summary>
    public GameObject ool;
    /// <summary>
    /// Pickup prefabs chosen at random by the waves at 2 and 20; Random.Range(0, 10) excludes its
    /// top bound, so this array needs at least ten entries.
    /// </summary>
    public GameObject[] itemGunandGoals;
    /// <summary>
    /// Overwritten every frame from GamePlayController, so values set on this component do not
    /// last; the waves use indices 1 to 3, so it needs at least four entries.
    /// </summary>
    public GameObject[] Monster;
    /// <summary>
    /// Spawn points; the waves use indices 0 to 4, and Random.Range(0, 5) can pick any of the five.
    /// </summary>
    public Transform[] spawn;
    // Use this for initialization
    void Start()
    {
  

    }

    // Update is called once per frame
    void Update()
    {
        // Needs a GamePlayController on the same GameObject, because GetComponent returns null
        // when there is none and reading Monster from it would throw.
        Monster = GetComponent<GamePlayController>().Monster;

        // Logs every frame whether the first wave's condition holds.
        print(GamePlayController.countMeter == 2 && GamePlayController.intMon);
        // A new coroutine starts every frame; it only spawns when countMeter sits on a wave value
        // and the flag matches, and otherwise it ends at once.
        StartCoroutine(CtlMonstera());
    }




    /// <summary>
    /// The else-if chain runs at most one branch per call. Each wave sets intMon before its first
    /// yield, so coroutines started on later frames at the same countMeter fail the flag test and
    /// do not spawn the wave again.
    /// </summary>
    IEnumerator CtlMonstera()
    {

        // The expected flags alternate true, false, true and so on from 2 to 100. If countMeter
        // passes a wave value without firing, the flag keeps its value, so the next wave is
        // skipped too. For example, missing 10 leaves intMon false, 20 (which needs true) is
        // skipped, and 30 (which needs false) fires.
        if (GamePlayController.countMeter == 2 && GamePlayController.intMon == true)
        {
            GamePlayController.intMon = false;

            // Random.Range(0, 9) yields 0 to 8, so only the first nine pickups can appear here, at
            // any of the five spawn points.
            Instantiate(itemGunandGoals[Random.Range(0, 9)], spawn[Random.Range(0, 5)].position, transform.rotation);
            yield return new WaitForSeconds(0.5f);
            // Half-second gaps spread the four monsters over two seconds after the pickup.
            Instantiate(Monster[2], spawn[1].position, transform.rotation);
            yield return new WaitForSeconds(0.5f);
            Instantiate(Monster[2], spawn[2].position, transform.rotation);
            yield return new WaitForSeconds(0.5f);
            Instantiate(Monster[2], spawn[0].position, transform.rotation);
            yield return new WaitForSeconds(0.5f);
            Instantiate(Monster[3], spawn[4].position, transform.rotation);
        }
        else if (GamePlayController.countMeter == 10 && GamePlayController.intMon == false)
        {
            GamePlayController.intMon = true;



            // Gaps of one second here, so this wave takes three seconds to finish spawning.
            Instantiate(Monster[3], spawn[0].position, transform.rotation);
            yield return new WaitForSeconds(1f);
            Instantiate(Monster[3], spawn[3].position, transform.rotation);
            yield return new WaitForSeconds(1f);
            Instantiate(Monster[2], spawn[3].position, transform.rotation);
            yield return new WaitForSeconds(1f);
            Instantiate(Monster[3], spawn[4].position, transform.rotation);


        }
        else if (GamePlayController.countMeter == 20 && GamePlayController.intMon == true)
        {

            GamePlayController.intMon = false;



            Instantiate(Monster[3], spawn[2].position, transform.rotation);
            yield return new WaitForSeconds(0.5f);
            Instantiate(Monster[3], spawn[1].position, transform.rotation);
            // Spawned in the same frame as the monster before it; Random.Range(0, 10) can pick any
            // of the first ten pickups.
            Instantiate(itemGunandGoals[Random.Range(0, 10)], spawn[4].position, transform.rotation);
            yield return new WaitForSeconds(0.5f);
            Instantiate(Monster[2], spawn[2].position, transform.rotation);
            yield return new WaitForSeconds(0.5f);
            Instantiate(Monster[3], spawn[0].position, transform.rotation);
            yield return new WaitForSeconds(0.5f);
            Instantiate(Monster[2], spawn[4].position, transform.rotation);





        }

        else if (GamePlayController.countMeter == 30 && GamePlayController.intMon == false)
        {

            GamePlayController.intMon = true;


            // There are no yields in this branch, so all five monsters appear in the same frame.
            Instantiate(Monster[2], spawn[0].position, transform.rotation);
            Instantiate(Monster[2], spawn[3].position, transform.rotation);
            Instantiate(Monster[3], spawn[4].position, transform.rotation);
            Instantiate(Monster[3], spawn[1].position, transform.rotation);
            Instantiate(Monster[3], spawn[2].position, transform.rotation);


        }
        else if (GamePlayController.countMeter == 35)
        {

        }

        else if (GamePlayController.countMeter == 45 && GamePlayController.intMon == true)
        {


            GamePlayController.intMon = false;




            // Five monsters appear at once, among them the only use of Monster[1], and four more
            // follow at half-second intervals.
            Instantiate(Monster[2], spawn[0].position, transform.rotation);
            Instantiate(Monster[3], spawn[3].position, transform.rotation);
            Instantiate(Monster[3], spawn[4].position, transform.rotation);
            Instantiate(Monster[1], spawn[1].position, transform.rotation);
            Instantiate(Monster[3], spawn[2].position, transform.rotation);
            yield return new WaitForSeconds(0.5f);

            Instantiate(Monster[2], spawn[1].position, transform.rotation);
            yield return new WaitForSeconds(0.5f);

            Instantiate(Monster[2], spawn[2].position, transform.rotation);
            yield return new WaitForSeconds(0.5f);

            Instantiate(Monster[3], spawn[0].position, transform.rotation);
            yield return new WaitForSeconds(0.5f);

            Instantiate(Monster[2], spawn[4].position, transform.rotation);




        }
        else if (GamePlayController.countMeter == 55 && GamePlayController.intMon == false)
        {

            GamePlayController.intMon = true;

            Instantiate(Monster[3], spawn[0].position, transform.rotation);
            Instantiate(Monster[3], spawn[3].position, transform.rotation);
            Instantiate(Monster[2], spawn[4].position, transform.rotation);
            Instantiate(Monster[2], spawn[1].position, transform.rotation);
            Instantiate(Monster[3], spawn[2].position, transform.rotation);



        }
        else if (GamePlayController.countMeter == 60)
        {

        }
        else if (GamePlayController.countMeter == 65 && GamePlayController.intMon == true)
        {


            GamePlayController.intMon = false;


            // All five appear in one frame, with Monster[3] at spawn[3] and spawn[2].
            Instantiate(Monster[2], spawn[0].position, transform.rotation);
            Instantiate(Monster[3], spawn[3].position, transform.rotation);
            Instantiate(Monster[2], spawn[4].position, transform.rotation);
            Instantiate(Monster[2], spawn[1].position, transform.rotation);
            Instantiate(Monster[3], spawn[2].position, transform.rotation);





        }
        else if (GamePlayController.countMeter == 70 && GamePlayController.intMon == false)
        {

            GamePlayController.intMon = true;


            // The waves at 70, 80, 90 and 100 share one layout of five monsters half a second
            // apart; only the type at spawn[4] changes, Monster[2] at 70 and 80 and Monster[3] at
            // 90 and 100.
            Instantiate(Monster[3], spawn[2].position, transform.rotation);
            yield return new WaitForSeconds(0.5f);

            Instantiate(Monster[2], spawn[1].position, transform.rotation);
            yield return new WaitForSeconds(0.5f);

            Instantiate(Monster[2], spawn[2].position, transform.rotation);
            yield return new WaitForSeconds(0.5f);

            Instantiate(Monster[3], spawn[0].position, transform.rotation);
            yield return new WaitForSeconds(0.5f);

            Instantiate(Monster[2], spawn[4].position, transform.rotation);


        }
        else if (GamePlayController.countMeter == 80 && GamePlayController.intMon == true)
        {

            GamePlayController.intMon = false;


            Instantiate(Monster[3], spawn[2].position, transform.rotation);
            yield return new WaitForSeconds(0.5f);

            Instantiate(Monster[2], spawn[1].position, transform.rotation);
            yield return new WaitForSeconds(0.5f);

            Instantiate(Monster[2], spawn[2].position, transform.rotation);
            yield return new WaitForSeconds(0.5f);

            Instantiate(Monster[3], spawn[0].position, transform.rotation);
            yield return new WaitForSeconds(0.5f);

            Instantiate(Monster[2], spawn[4].position, transform.rotation);


        }
        else if (GamePlayController.countMeter == 90 && GamePlayController.intMon == false)
        {

            GamePlayController.intMon = true;


            Instantiate(Monster[3], spawn[2].position, transform.rotation);
            yield return new WaitForSeconds(0.5f);

            Instantiate(Monster[2], spawn[1].position, transform.rotation);
            yield return new WaitForSeconds(0.5f);

            Instantiate(Monster[2], spawn[2].position, transform.rotation);
            yield return new WaitForSeconds(0.5f);

            Instantiate(Monster[3], spawn[0].position, transform.rotation);
            yield return new WaitForSeconds(0.5f);

            Instantiate(Monster[3], spawn[4].position, transform.rotation);


        }
        else if (GamePlayController.countMeter == 100 && GamePlayController.intMon == true)
        {

            GamePlayController.intMon = false;


            Instantiate(Monster[3], spawn[2].position, transform.rotation);
            yield return new WaitForSeconds(0.5f);

            Instantiate(Monster[2], spawn[1].position, transform.rotation);
            yield return new WaitForSeconds(0.5f);

            Instantiate(Monster[2], spawn[2].position, transform.rotation);
            yield return new WaitForSeconds(0.5f);

            Instantiate(Monster[3], spawn[0].position, transform.rotation);
            yield return new WaitForSeconds(0.5f);

            Instantiate(Monster[3], spawn[4].position, transform.rotation);


        }


        else if ((GamePlayController.countMeter >= 100 && GamePlayController.intMon == false) && (!GameObject.FindWithTag("enemy")))
        {
            // This branch is tested after the == 100 branch, so at exactly 100 with intMon true
            // the last wave fires first and leaves intMon false, which this branch needs. After
            // that it is rechecked every frame until FindWithTag returns nothing. Setting intMon
            // to true stops it from matching while the flag stays true.
            GamePlayController.intMon = true;
            ool.SendMessage("wonwon", 1);
        }


    
   
        else
        {
            // Any other countMeter value or flag state ends the coroutine without spawning
            // anything.
            yield break;

        }

    }

}
