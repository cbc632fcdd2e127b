/*
 * Poses the fishing rod each frame from shared flags and the pressWhat state of a UI button, and
 * does nothing while paused. During a catch it pins the z angle at 80. Otherwise, holding the
 * button lifts z toward 70 slowly and releasing drops it toward 35 quickly. When stick_feum_flag
 * is false, the x angle also follows the fish's horizontal position.
 */
using UnityEngine;

public class fishingStickMove : MonoBehaviour
{
    
    public UIButtonColor btcolor;
    private float fishing_Stick_rotion_x;
    private float airZ = 45.0f;
	// Use this for initialization
	void Start ()
    {

        // Static fields keep their values across scene loads, so the shared failure flag is
        // cleared whenever this rod starts.
        GlovalScripts.mission_failed_flag = false;
        transform.eulerAngles = new Vector3(-12.20001f,90f,47.58f);
	}
	
	// Update is called once per frame
	void Update()
    {
        if (!GlovalScripts.pause_flag)
        {
            if (GlovalScripts.fishing_chaching_flag)
            {
                transform.localRotation = Quaternion.Euler(transform.localEulerAngles.x,
                                                           transform.localEulerAngles.y,
                                                           80.0f);
            }
            else if (GlovalScripts.stick_feum_flag == false)
            {
                // Adding 2 before the Lerp shifts where x settles. At rate t the resting value is
                // minus twice the fish x plus 2(1-t)/t. For example, at 60 frames per second t is
                // about 0.17, so with a fish x of 1 the rod settles near 8 instead of -2.
                fishing_Stick_rotion_x = Mathf.Lerp(fishing_Stick_rotion_x + 2.0f, -GlovalScripts.fish_Positon.x * 2f, Time.deltaTime * 10.0f);
                if (btcolor.pressWhat)
                {
                    // Lifting eases at rate 1 and releasing eases at rate 10, so the rod rises
                    // slowly and drops back quickly. airZ starts at 45.
                    airZ = Mathf.Lerp(airZ, 70.0f, Time.deltaTime * 1.0f);
                    transform.localRotation = Quaternion.Euler(fishing_Stick_rotion_x,
                                                               transform.localEulerAngles.y,
                                                               airZ);
                }
                else
                {
                    airZ = Mathf.Lerp(airZ, 35.0f, Time.deltaTime * 10.0f);
                    transform.localRotation = Quaternion.Euler(fishing_Stick_rotion_x,
                                                               transform.localEulerAngles.y,
                                                               airZ);
                }
            }
            else
            {
                // Here x is kept from the current rotation, so only z responds to the button.
                if (btcolor.pressWhat)
                {
                    airZ = Mathf.Lerp(airZ, 70.0f, Time.deltaTime * 1.0f);
                    transform.localRotation = Quaternion.Euler(transform.localEulerAngles.x,
                                                               transform.localEulerAngles.y,
                                                               airZ);
                }
                else
                {
                    airZ = Mathf.Lerp(airZ, 35.0f, Time.deltaTime * 10.0f);
                    transform.localRotation = Quaternion.Euler(transform.localEulerAngles.x,
                                                               transform.localEulerAngles.y,
                                                               airZ);
                }
            }
        }
	}
}
