/*
 * Eases the camera's Euler angles and tweens its field of view from shared throw and catch flags.
 * Once the catch starts, it eases only y and z toward camera_direction. During a throw before the
 * catch, it follows camera_direction with a 45 degree FOV for two seconds, then eases to a fixed
 * framing with a 60 degree FOV.
 */
using UnityEngine;

public class cameraLookRot : MonoBehaviour
{
    public GameObject camera_direction;
    public GameObject fish_Obj;
    private float V_x,V_y,V_z;
    private float fov_time = 2.0f;
    // Use this for initialization
	void Start ()
    {
        // The angles are cached and eased here rather than read back, so each Lerp continues from
        // the last value it wrote.
        V_x = transform.eulerAngles.x;
        V_y = transform.eulerAngles.y;
        V_z = transform.eulerAngles.z;
	
	}
	
	// Update is called once per frame
	void Update() 
    {
        if(GlovalScripts.fish_chaching_start_flag)
        {
            V_y = Mathf.Lerp(V_y, camera_direction.transform.eulerAngles.y, Time.deltaTime * 0.05f);
            V_z = Mathf.Lerp(V_z, camera_direction.transform.eulerAngles.z, Time.deltaTime * 0.05f);
            transform.eulerAngles = new Vector3(transform.eulerAngles.x, V_y, V_z);
        }

        if (GlovalScripts.ThrowBoolFlag&& GlovalScripts.fish_chaching_start_flag == false)
        {
            // fov_time counts down only in this branch and is not restored in this class, so once
            // the two seconds have passed, the fixed framing applies to every later throw.
            fov_time = fov_time - Time.deltaTime;
            if(fov_time < 0.0f)
            {
                TweenFOV.Begin(gameObject, 0.5f, 60.0f);
                V_y = Mathf.Lerp(V_y, 176.69f, Time.deltaTime * 1.0f);
                V_z = Mathf.Lerp(V_z, 0f, Time.deltaTime * 1.0f);
                V_x = Mathf.Lerp(V_x, 16.5f, Time.deltaTime * 1.0f);
                transform.eulerAngles = new Vector3(V_x, V_y, V_z);
            }
            else
            {
                V_y = Mathf.Lerp(V_y, camera_direction.transform.eulerAngles.y, Time.deltaTime * 0.1f);
                V_z = Mathf.Lerp(V_z, camera_direction.transform.eulerAngles.z, Time.deltaTime * 0.1f);
                // x eases toward the negated reference x, at a slower rate than y and z.
                V_x = Mathf.Lerp(V_x, -camera_direction.transform.eulerAngles.x, Time.deltaTime * 0.03f);
                transform.eulerAngles = new Vector3(V_x, V_y, V_z);
                TweenFOV.Begin(gameObject, 2.0f, 45.0f);
            }
        }
    }
}
