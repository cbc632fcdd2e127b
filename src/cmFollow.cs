using UnityEngine;

public class cmFollow : MonoBehaviour
{
    public GameObject target_Fish;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Turns to face the target fish every frame and leaves the position as it is.
        transform.LookAt(target_Fish.transform);
    }
}
