using UnityEngine;

public class RopeTopScript : MonoBehaviour
{

    public GameObject RopTopPosGob;

	// Use this for initialization
	void Start()
    {
	
	}
	
	// Update is called once per frame
	void Update()
    {
        // The rope top follows its anchor only while the line is thrown.
        if(GlovalScripts.ThrowBoolFlag)
        {
            transform.position = RopTopPosGob.transform.position;
        }
	}
}
