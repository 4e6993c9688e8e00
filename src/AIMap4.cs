/*
 * Runs a spawn schedule of numbered monster patterns keyed to GamePlayController.countMeter
 * shifted by timemon. Each frame, Update copies the monster, gun and sub-item prefab arrays from
 * the GamePlayController on the same object, then calls CtlMonstera, which tests every schedule
 * step in turn. A step fires when countMeter equals its value plus timemon and the shared static
 * intMon holds the value that step expects. It then flips intMon and starts the coroutine one with
 * a pattern number, and some steps also place pickups. The last step waits for countMeter at or
 * past 80 plus timemon and for no "enemy"-tagged object, then has one send "wonwon" to ool.
 */
using UnityEngine;
using System.Collections;

public class AIMap4 : MonoBehaviour
{
    /// <summary>
    /// Offset added to every step value. With timemon 10 the first wave comes at countMeter 12 and
    /// the end check starts at 90.
    /// </summary>
    public int timemon;
    /// <summary>
    /// Receives "wonwon" with argument 1 from pattern 99.
    /// </summary>
    public GameObject ool;
    /// <summary>
    /// Overwritten every frame; the gun steps index slots 0 to 3 before testing them, so the array
    /// needs at least four slots, though a slot may be empty.
    /// </summary>
    public GameObject[] itemGun;
    public GameObject spawn2;
    /// <summary>
    /// Overwritten every frame; the patterns use indices 0, 2, 3 and 4, so it needs at least five
    /// entries.
    /// </summary>
    public GameObject[] Monster;
    /// <summary>
    /// Spawn points; patterns and random picks use indices 0 to 4.
    /// </summary>
    public Transform[] spawn;
    /// <summary>
    /// Overwritten every frame; steps 21, 36 and 56 pick one entry at random, so it must not be
    /// empty, since Random.Range(0, 0) returns 0.
    /// </summary>
    public GameObject[] itemSS;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Needs a GamePlayController on the same GameObject; all three arrays come from it.
        itemSS = GetComponent<GamePlayController>().itemSubs;

        Monster = GetComponent<GamePlayController>().Monster;

        itemGun = GetComponent<GamePlayController>().itemGun;

        // Called directly each frame, not as a coroutine; only the waves it starts run across
        // frames.
        CtlMonstera();

    }
    /// <summary>
    /// Spawns one pattern by number, and a number with no matching block does nothing. Blocks with
    /// yields spread their spawns over time; for example, pattern 3 places one monster now, two
    /// after one second and two more after another second. Coroutines from separate steps run
    /// independently of one another.
    /// </summary>
    IEnumerator one(int patten)
    {
        // Pattern 99 ends the schedule by messaging ool and spawns nothing.
        if (patten == 99)
        {
            ool.SendMessage("wonwon", 1);
        }

        if (patten == 1)
        {
            print("patten1");
            // One monster at spawn[2], then two beside it at spawn[1] and spawn[3] one second
            // later.
            Instantiate(Monster[2], spawn[2].position, transform.rotation);
            yield return new WaitForSeconds(1f);
            Instantiate(Monster[2], spawn[1].position, transform.rotation);
            Instantiate(Monster[2], spawn[3].position, transform.rotation);
        }
        if (patten == 2)
        {
            print("patten2");
            // Monster[2] at all five points in the same frame.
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
            Instantiate(Monster[2], spawn[0].position, transform.rotation);
            Instantiate(Monster[2], spawn[4].position, transform.rotation);


        }

        // Monster[4] appears only in patterns 4, 5, 6 and 8.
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
        // Monster[0] appears only in patterns 7, 11 and 12.
        if (patten == 7)
        {
            print("patten7");
            Instantiate(Monster[2], spawn[0].position, transform.rotation);
            Instantiate(Monster[0], spawn[1].position, transform.rotation);
            Instantiate(Monster[2], spawn[4].position, transform.rotation);

        }
        // Three Monster[4] from the same point, one second apart, so the pattern takes two
        // seconds.
        if (patten == 8)
        {
            print("patten8");
            Instantiate(Monster[4], spawn[3].position, transform.rotation);
            yield return new WaitForSeconds(1f);
            Instantiate(Monster[4], spawn[3].position, transform.rotation);
            yield return new WaitForSeconds(1f);
            Instantiate(Monster[4], spawn[3].position, transform.rotation);

        }

        // Three Monster[3] from spawn[1], one second apart.
        if (patten == 9)
        {
            print("patten9");
            Instantiate(Monster[3], spawn[1].position, transform.rotation);
            yield return new WaitForSeconds(1f);
            Instantiate(Monster[3], spawn[1].position, transform.rotation);
            yield return new WaitForSeconds(1f);
            Instantiate(Monster[3], spawn[1].position, transform.rotation);
        }

        // Fills indices 0 and 4, then 1 and 3, then 2, with one second between each pair.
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

        // Four Monster[0] and one Monster[2] at spawn[2], all in one frame.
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

    /// <summary>
    /// Uses separate if statements rather than else-if. Because the step values differ, at most one
    /// step can match a given countMeter. Each step that fires flips intMon, so the same step fails
    /// its flag test on later frames at the same countMeter.
    /// </summary>
    void CtlMonstera()
    {
        // The expected flags alternate true, false, true and so on through step 67, which leaves
        // intMon false for the last check. A step passed without firing leaves the flag unchanged,
        // so the next step, which expects the opposite value, is skipped as well.
        if (GamePlayController.countMeter == 2 + timemon && GamePlayController.intMon == true)
        {

            // The flag is flipped before the coroutine starts; the flip, not the coroutine, is
            // what keeps this step from firing again.
            GamePlayController.intMon = false;
            StartCoroutine(one(2));

        }
        if (GamePlayController.countMeter == 4 + timemon && GamePlayController.intMon == false)
        {
            GamePlayController.intMon = true;
            StartCoroutine(one(3));


        }

        if (GamePlayController.countMeter == 6 + timemon && GamePlayController.intMon == true)
        {
            GamePlayController.intMon = false;
            StartCoroutine(one(2));
            // A UnityEngine.Object tests false when null or destroyed, so empty gun slots are
            // skipped; each gun goes to the spawn point with the same index.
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

        if (GamePlayController.countMeter == 7 + timemon && GamePlayController.intMon == false)
        {
            GamePlayController.intMon = true;
            StartCoroutine(one(11));

        }

        if (GamePlayController.countMeter == 11 + timemon && GamePlayController.intMon == true)
        {

            GamePlayController.intMon = false;
            StartCoroutine(one(3));

        }
        if (GamePlayController.countMeter == 12 + timemon && GamePlayController.intMon == false)
        {
            GamePlayController.intMon = true;
            StartCoroutine(one(12));


        }

        if (GamePlayController.countMeter == 19 + timemon && GamePlayController.intMon == true)
        {

            GamePlayController.intMon = false;
            StartCoroutine(one(11));
        }
        if (GamePlayController.countMeter == 21 + timemon && GamePlayController.intMon == false)
        {
            GamePlayController.intMon = true;
            StartCoroutine(one(8));
            // With int bounds Random.Range excludes the top, so any sub item and any of the five
            // spawn points can be chosen.
            Instantiate(itemSS[Random.Range(0, itemSS.Length)], spawn[Random.Range(0, 5)].position, transform.rotation);

        }
        if (GamePlayController.countMeter == 22 + timemon && GamePlayController.intMon == true)
        {
            GamePlayController.intMon = false;
            StartCoroutine(one(9));
        }
        if (GamePlayController.countMeter == 25 + timemon && GamePlayController.intMon == false)
        {

            GamePlayController.intMon = true;
            StartCoroutine(one(10));

        }
        if (GamePlayController.countMeter == 26 + timemon && GamePlayController.intMon == true)
        {
            GamePlayController.intMon = false;
            StartCoroutine(one(11));
        }

        if (GamePlayController.countMeter == 31 + timemon && GamePlayController.intMon == false)
        {

            GamePlayController.intMon = true;
            StartCoroutine(one(6));

        }

        if (GamePlayController.countMeter == 32 + timemon && GamePlayController.intMon == true)
        {
            GamePlayController.intMon = false;
            StartCoroutine(one(12));


        }
        if (GamePlayController.countMeter == 36 + timemon && GamePlayController.intMon == false)
        {

            GamePlayController.intMon = true;
            // Another random sub-item drop at a random point, alongside pattern 3.
            Instantiate(itemSS[Random.Range(0, itemSS.Length)], spawn[Random.Range(0, 5)].position, transform.rotation);
            StartCoroutine(one(3));

        }
        if (GamePlayController.countMeter == 38 + timemon && GamePlayController.intMon == true)
        {
            GamePlayController.intMon = false;
            StartCoroutine(one(4));

        }

        if (GamePlayController.countMeter == 40 + timemon && GamePlayController.intMon == false)
        {
            GamePlayController.intMon = true;
            StartCoroutine(one(7));
            // Same four-slot gun drop as step 6, here alongside pattern 7.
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

        if (GamePlayController.countMeter == 43 + timemon && GamePlayController.intMon == true)
        {
            GamePlayController.intMon = false;
            StartCoroutine(one(1));

        }
        if (GamePlayController.countMeter == 44 + timemon && GamePlayController.intMon == false)
        {
            GamePlayController.intMon = true;
            StartCoroutine(one(5));

        }

        if (GamePlayController.countMeter == 55 + timemon && GamePlayController.intMon == true)
        {
            GamePlayController.intMon = false;
            StartCoroutine(one(6));

        }

        if (GamePlayController.countMeter == 56 + timemon && GamePlayController.intMon == false)
        {
            GamePlayController.intMon = true;
            Instantiate(itemSS[Random.Range(0, itemSS.Length)], spawn[Random.Range(0, 5)].position, transform.rotation);
            StartCoroutine(one(11));


        }
        if (GamePlayController.countMeter == 58 + timemon && GamePlayController.intMon == true)
        {
            GamePlayController.intMon = false;
            StartCoroutine(one(7));

        }

        if (GamePlayController.countMeter == 60 + timemon && GamePlayController.intMon == false)
        {
            GamePlayController.intMon = true;
            StartCoroutine(one(2));

        }

        if (GamePlayController.countMeter == 61 + timemon && GamePlayController.intMon == true)
        {
            GamePlayController.intMon = false;
            StartCoroutine(one(5));

        }

        if (GamePlayController.countMeter == 63 + timemon && GamePlayController.intMon == false)
        {
            GamePlayController.intMon = true;
            StartCoroutine(one(9));

        }
        if (GamePlayController.countMeter == 65 + timemon && GamePlayController.intMon == true)
        {
            GamePlayController.intMon = false;
            StartCoroutine(one(3));

        }

        if (GamePlayController.countMeter == 66 + timemon && GamePlayController.intMon == false)
        {
            GamePlayController.intMon = true;
            StartCoroutine(one(2));

        }
        if (GamePlayController.countMeter == 67 + timemon && GamePlayController.intMon == true)
        {
            GamePlayController.intMon = false;
            StartCoroutine(one(12));

        }


        // The >= test keeps this step live for any later countMeter, so it fires on the first
        // frame when no "enemy"-tagged object is found. Setting intMon to true stops it from
        // matching while the flag stays true.
        if (GamePlayController.countMeter >= 80 + timemon && GamePlayController.intMon == false && !GameObject.FindWithTag("enemy"))
        {
            GamePlayController.intMon = true;
            StartCoroutine(one(99));
        }




    }

}
