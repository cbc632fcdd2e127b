/*
 * Rocks the object about its local z axis between about -0.5 and 0.5 degrees, reversing at each
 * limit.
 */
using UnityEngine;

public class boat_jindong : MonoBehaviour
{

    private float bufo;
    private float jindongValue = 1.0f;
    
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (jindongValue > 0.5f)
        {
            bufo = -1.0f;
        } 
        else if (jindongValue < -0.5f)
        {
            bufo = 1.0f; 
        }

        // Moves 0.2 degrees per second. The value starts at 1.0, so bufo becomes -1 on the first
        // frame and the angle falls until it drops below -0.5.
        jindongValue = jindongValue + bufo * Time.deltaTime * 0.2f;
        transform.localRotation = Quaternion.Euler(transform.localEulerAngles.x,
                                                   transform.localEulerAngles.y,
                                                   jindongValue);
	}
}
