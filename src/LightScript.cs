/*
 * Moves a short-lived object from Start_Obj's position toward End_Obj's, easing part of the
 * remaining gap each frame while it turns slowly. It destroys itself 0.5 seconds after Start.
 */
using UnityEngine;

public class LightScript : MonoBehaviour
{
    private Vector3 light_pos_Value = new Vector3();
    public GameObject Start_Obj;
    public GameObject End_Obj;
    void Start()
    {
        light_pos_Value = Start_Obj.transform.position;
        Destroy(gameObject, 0.5f);
    }


    void Update()
    {
        transform.Rotate(transform.up * Time.deltaTime);
        light_pos_Value = Vector3.Lerp(light_pos_Value, End_Obj.transform.position, Time.deltaTime * 0.6f);
        transform.position = light_pos_Value;
    }
}
