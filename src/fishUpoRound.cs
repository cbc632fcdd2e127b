/*
 * Spins the object about world up, reversing direction at random intervals, more slowly than
 * fishRound.
 */
using UnityEngine;

public class fishUpoRound : MonoBehaviour {

    private float rd_value = 1f;
    private float round_time = 10.0f;
    private float buho = 1.0f;
    // Use this for initialization
    void Start()
    {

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
            // The integer Range excludes 15, so the next reversal comes after 6 to 14 seconds.
            round_time = Random.Range(6, 15);
        }


        // The speed is re-rolled every frame from 5 to 19, which gives 10 to 38 degrees per
        // second.
        transform.Rotate(Vector3.up * Time.deltaTime * buho * 2.0f *Random.Range(5,20), Space.World);
    }
}
