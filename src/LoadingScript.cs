/*
 * Loads the level chosen by GlovalScripts.level_select asynchronously and shows the load progress
 * on the slider's UISlider.
 */
using UnityEngine;
using System.Collections;

public class LoadingScript : MonoBehaviour
{
    private AsyncOperation operation;
    public GameObject slider;
    private string level_name;
    IEnumerator Start()
    {
        if (GlovalScripts.level_select == 2)
        {
            level_name = "newLevel_1";
        } 
        else if (GlovalScripts.level_select == 3)
        {
            level_name = "newLevel_2";
        } 
        else if (GlovalScripts.level_select == 4)
        {
            level_name = "newLevel_3";
        } 

        // For any level_select other than 2, 3 or 4, level_name keeps its default when it is
        // passed here.
        operation = Application.LoadLevelAsync(level_name);
        while (!operation.isDone)
        {
            slider.GetComponent<UISlider>().value = operation.progress;
            yield return 0;
        }

    }


    void Update()
    {
        // Update also copies progress each frame. Unity runs Start before the first Update, so
        // operation is already assigned when this reads it.
        slider.GetComponent<UISlider>().value = operation.progress;
    }
}
