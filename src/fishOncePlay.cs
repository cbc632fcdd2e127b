/*
 * Flexes this object's MegaBend between about -40 and 40 degrees at 200 degrees per second of
 * scaled time.
 */
using UnityEngine;

public class fishOncePlay : MonoBehaviour
{

    private MegaBend fishbend;
    private float buho = 1.0f;
    private int dead_time;
    private bool time_dead_flag;

    // Use this for initialization
    void Start ()
    {
        fishbend = gameObject.GetComponent<MegaBend>();
        time_dead_flag = false;
    }


    void Update()
    {
        fishbend.angle = fishbend.angle + buho * Time.deltaTime * 200.0f;

        if (fishbend.angle > 40.0f)
        {
            buho = -1.0f;
        }
        else if (fishbend.angle < -40.0f)
        {
            buho = 1f;
            // Each pass below -40 sets global time to 0.2. This slows every scaled-time script
            // until something sets it back, such as fishRound's Start.
            Time.timeScale = 0.2f;
            
        }

    }
}
