/*
 * Runs the select screen for the five M4 missions. Slots unlock when the saved counter SubMission
 * reaches 16 to 20, and a chosen, unlocked slot writes its scene name into mission each frame. The
 * m1 to m10 handlers set Subms and start a timed chain that hides this screen after 0.6 s, shows
 * the loading object and loads mission 1.5 s later.
 */
using UnityEngine;
public class State4 : MonoBehaviour
{

    public GameObject loading;
    public bool SubMissionShow;
    public GameObject cam;
    /// <summary>
    /// Start overwrites this, and a missing key reads as 0, which locks all five slots.
    /// </summary>
    public int SubMission = 1;
    /// <summary>
    /// Stays 0 until a handler runs, and 0 matches no branch in Update.
    /// </summary>
    public int Subms;
    /// <summary>
    /// Stays at this default unless Update or uncheck replaces it.
    /// </summary>
    public string mission = "lv1-1";
    public GameObject BGState;
    public GameObject[] CanState;
    public GameObject[] LockState;
    public GameObject[] SelState;

    void Start()
    {
        SubMission = PlayerPrefs.GetInt("SubMission");
        loading.SetActiveRecursively(false);
    }
    void Update()
    {
        Mission();
        // Slot i unlocks when SubMission >= 16 + i. For example, SubMission 18 unlocks slots 0 to
        // 2 and leaves slots 3 and 4 locked.
        if (SubMission >= 16)
        {
            CanState[0].active = true;
            LockState[0].active = false;
        }
        else
        {
            CanState[0].active = false;
            LockState[0].active = true;
        }

        if (SubMission >= 17)
        {
            CanState[1].active = true;
            LockState[1].active = false;
        }
        else
        {
            CanState[1].active = false;
            LockState[1].active = true;
        }
        if (SubMission >= 18)
        {
            CanState[2].active = true;
            LockState[2].active = false;
        }
        else
        {
            CanState[2].active = false;
            LockState[2].active = true;
        }
        if (SubMission >= 19)
        {
            CanState[3].active = true;
            LockState[3].active = false;
        }
        else
        {
            CanState[3].active = false;
            LockState[3].active = true;
        }
        if (SubMission >= 20)
        {
            CanState[4].active = true;
            LockState[4].active = false;
        }
        else
        {
            CanState[4].active = false;
            LockState[4].active = true;
        }


        // A slot is highlighted and named only if it is both chosen and unlocked. Choosing locked
        // slot 5 with SubMission 18 leaves mission unchanged, and so do Subms values 6 to 10.
        if (Subms == 1 && SubMission >= 16)
        {
            mission = "M4-1";
            SelState[0].active = true;
        }
        else
        {
            SelState[0].active = false;
        }

        if (Subms == 2 && SubMission >= 17)
        {
            mission = "M4-2";
            SelState[1].active = true;
        }
        else
        {
            SelState[1].active = false;
        }

        if (Subms == 3 && SubMission >= 18)
        {
            mission = "M4-3";
            SelState[2].active = true;
        }
        else
        {
            SelState[2].active = false;
        }
        if (Subms == 4 && SubMission >= 19)
        {
            mission = "M4-4";
            SelState[3].active = true;
        }
        else
        {
            SelState[3].active = false;
        }
        if (Subms == 5 && SubMission >= 20)
        {
            mission = "M4-5";
            SelState[4].active = true;
        }
        else
        {
            SelState[4].active = false;
        }
    }
    void loadMission()
    {
        // Loaded calls this by name through Invoke.
        Application.LoadLevel(mission);
    }
    void P1()
    {

    }
    void Loaded()
    {
        // Deactivation stops Update, which freezes mission at its last value.
        gameObject.SetActiveRecursively(false);
        loading.SetActiveRecursively(true);
        Invoke("loadMission", 1.5f);
    }
    void WaitFlag()
    {
        // Update still runs during these 0.6 s and sets mission from the new Subms.
        Invoke("Loaded", 0.6f);
    }
    void m1()
    {
        // Every press schedules another Loaded call.
        Subms = 1;
        WaitFlag();
    }
    void m2()
    {
        Subms = 2;
        WaitFlag();
    }
    void m3()
    {
        Subms = 3;
        WaitFlag();
    }
    void m4()
    {
        Subms = 4;
        WaitFlag();
    }
    void m5()
    {
        Subms = 5;
        WaitFlag();
    }
    void m6()
    {
        Subms = 6;
        WaitFlag();
    }
    void m7()
    {
        Subms = 7;
        WaitFlag();
    }
    void m8()
    {
        Subms = 8;
        WaitFlag();
    }
    void m9()
    {
        Subms = 9;
        WaitFlag();
    }
    void m10()
    {
        Subms = 10;
        WaitFlag();
    }
    void uncheck()
    {
        // On the next frame Update resets SelState entries 0 to 4 from Subms.
        mission = "M1-0";
        for (int i = 0; i < 10; i++)
        {
            SelState[i].active = true;
        }

    }
    void play()
    {
        // Loads mission immediately and skips the loading sequence.
        Application.LoadLevel(mission);
    }
    void close()
    {
        PlayerPrefs.SetFloat("speedmap", 0.1f);
    }
    void Mission()
    {
        // Only logs the slot number for cases 2 to 10.
        switch (Subms)
        {
            case 1:
                {

                    break;
                }
            case 2:
                {

                    Debug.Log("2");
                    break;

                }
            case 3:
                {

                    Debug.Log("3");
                    break;

                }
            case 4:
                {

                    Debug.Log("4");
                    break;

                }
            case 5:
                {

                    Debug.Log("5");
                    break;

                }
            case 6:
                {

                    Debug.Log("6");
                    break;

                }
            case 7:
                {


                    Debug.Log("7");
                    break;

                }
            case 8:
                {

                    Debug.Log("8");
                    break;

                }
            case 9:
                {


                    Debug.Log("9");
                    break;

                }
            case 10:
                {

                    Debug.Log("10");
                    break;

                }



        }

    }
}
