using UnityEngine;

public class RopPos : MonoBehaviour
{
    public GameObject Pos;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Copies the world position of Pos every frame with no offset or smoothing.
        transform.position = Pos.transform.position;
	}
}
