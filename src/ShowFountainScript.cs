/*
 * Hides the water fountain at start. When an object tagged BusTrigger enters this trigger, it
 * turns on fountain control, shows the fountain and switches from the car camera to the fountain
 * camera.
 */
using UnityEngine;

public class ShowFountainScript : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        // LevelManager.Instance is set in Awake, which runs before this Start.
        LevelManager.Instance.WaterFount.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "BusTrigger")
        {
            guiScript.GameMangInstance.FountainControll = true;
            if (guiScript.GameMangInstance.FountainControll == true)
            {
                LevelManager.Instance.WaterFount.SetActive(true);
                guiScript.GameMangInstance.CarFollowingCamera.SetActive(false);
                guiScript.GameMangInstance.FountainFollowingCamers.SetActive(true);
                // Level 18 also activates nextBtnHideInLevelCmplt.
                if (LevelManager.Instance.levelState == LevelManager.LevelState.Level18)
                {
                    guiScript.GameMangInstance.nextBtnHideInLevelCmplt.SetActive(true);
                }
            }
        }
    }



 }
