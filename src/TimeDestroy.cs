using UnityEngine;

public class TimeDestroy : MonoBehaviour
{
    public float timer;
    public float timecount;
    public float timec;

    // Use this for initialization
    void Start()
    {
        timecount = Time.time;
        timec = Time.time;
    }

    // Update is called once per frame
    void Update()
    {
        timec = Time.time;
        // Example: timer 2 and Start at 5 s destroys the object on the first frame after 7 s.
        if (timec - timecount > timer)
        {
            Destroy(gameObject);
        }
    }
}
