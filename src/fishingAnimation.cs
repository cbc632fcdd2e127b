/*
 * Lifts a caught fish once GlovalScripts.chache_Up_falg or the inspector flag dd is set, easing
 * its height toward 18 while turning it slowly about y. After it rises above 15, a timer runs and
 * then sets GlovalScripts.next_bubble_window.
 */
using UnityEngine;

public class fishingAnimation : MonoBehaviour
{
    public AnimationClip[] animCp;
    public bool dd;
    public bool wait_flag = false;
    public float fish_round;
    public bool animPlay = true;
    public float timeScal = 1.0f;
    private float wait_time = 0.5f;
    // Use this for initialization
    void Start()
    {
        animPlay = true;
    }

    // Update is called once per frame
    void Update()
    {
        if(GlovalScripts.chache_Up_falg || dd)
        {
            transform.localRotation = Quaternion.Euler(transform.localEulerAngles.x,
                                                       transform.localEulerAngles.y + Time.deltaTime,
                                                       transform.localEulerAngles.z);
            // Each frame closes a deltaTime share of the gap to 18, so the height approaches 18
            // without reaching it and crosses 15 along the way.
            transform.position = new Vector3(
                                        transform.position.x,
                                        Mathf.Lerp(transform.position.y, 18.0f, Time.deltaTime),
                                        transform.position.z
                                        );

            if(transform.position.y > 15.0f)
            {
                wait_flag = true;
            }

            if(wait_flag)
            {
                // The 0.5 timer drains at 0.3 per second, so the window flag is raised about 1.7
                // seconds after the fish passes 15. wait_time is never restored, so after that
                // each frame above 15 raises the flag again.
                wait_time = wait_time - Time.deltaTime * 0.3f;
                if(wait_time < 0.0f)
                {
                    wait_flag = false;
                    GlovalScripts.next_bubble_window = true;
                }
            }
        }
    }
}
