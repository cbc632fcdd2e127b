/*
 * Spins the object about its own up axis, reversing direction at random intervals, and restores
 * normal global time on Start.
 */
using UnityEngine;

public class fishRound : MonoBehaviour {

    private float rd_value = 1f;
    private float round_time = 10.0f;
    private float buho = 1.0f;
    // Use this for initialization
    void Start()
    {
        Time.timeScale = 1.0f;
    }

    // Update is called once per frame
    void Update()
    {

        round_time = round_time - Time.deltaTime;
        if(round_time < 0)
        {
            if(buho == 1.0f)
            {
                buho = -1.0f;
            }
            else
            {
                buho = 1.0f;
            }
            // The integer Range excludes its upper bound, so the next reversal comes after 6 to 14
            // whole seconds.
            round_time = Random.Range(6, 15);
        }


        // The multiplier is re-rolled every frame from 10 to 49, which gives 20 to 98 degrees per
        // second.
        transform.Rotate(transform.up * Time.deltaTime*buho*2.0f*Random.Range(10,50) ,Space.World);
    }
}
