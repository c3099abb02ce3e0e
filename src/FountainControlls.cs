using UnityEngine;

/// <summary>
/// Sits on the water fountain. While FountainControll is set (the truck reached the fire) it sprays,
/// draining the water gauge, and checks for running dry and for the fire being out.
/// </summary>
public class FountainControlls : MonoBehaviour
{
    private static FountainControlls instance;
    public static FountainControlls Instance
    {
        get { return instance; }
    }
    private void Awake()
    {
        instance = this;
    }

    // Update is called once per frame
    void Update()
    {
        if (guiScript.GameMangInstance.FountainControll == true)
        {
            guiScript.GameMangInstance.WaterSlider.value -= 4f * Time.deltaTime;
            ScoringScript.ScoringInstance.GameOverForWater();
            LevelCompleteScript.Instance.LevelComplete();
        }
    }

    /// <summary>
    /// Stops the spraying; called at game over and level complete.
    /// </summary>
    public void FountainControllZero()
    {
        guiScript.GameMangInstance.FountainControll = false;
    }
}
