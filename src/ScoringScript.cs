/*
 * Runs the level countdown and the speed and time readouts while the main state is PlayingMenu. It
 * ends the game when time runs out or, through GameOverForWater, when the water slider is empty.
 * Both game-over paths switch the state to GameOverMenu, which stops Update's countdown.
 */
using UnityEngine;

public class ScoringScript : MonoBehaviour
{
    private float showMaxSpeed;
    /// <summary>
    /// Set per level by LevelManager.SetLevel and counted down here.
    /// </summary>
    public float SecondsRemainig;

    private static ScoringScript scoringInstance;
    public static ScoringScript ScoringInstance
    {
        get { return scoringInstance; }
    }
    private void Awake()
    {
        scoringInstance = this;
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (guiScript.GameMangInstance.mainState == guiScript.MainState.PlayingMenu)
        {
            GameOverForTime();
            MainDisplayRelatedToPlayer();
        }
    }
    public void MainDisplayRelatedToPlayer()
    {
        showMaxSpeed = Player.PlayerScript.speed;
        // F0 rounds to a whole number, so 7.6 shows as 8.
        guiScript.GameMangInstance.speedText.text = showMaxSpeed.ToString("F0");
        guiScript.GameMangInstance.RemainingTimeText.text = SecondsRemainig.ToString("F0");
    }
    public void GameOverForTime()
    {

        SecondsRemainig = SecondsRemainig - Time.deltaTime;
        // Clamped to 0 so the display never shows a negative time.
        if (SecondsRemainig <= 0)
        {
            SecondsRemainig = 0;
            InterstitialAdShow.Instance.ShowInterstitial();
            guiScript.GameMangInstance.mainState = guiScript.MainState.GameOverMenu;
            guiScript.GameMangInstance.GameOverMenu.SetActive(true);
            guiScript.GameMangInstance.GameOverTime.SetActive(true);
            guiScript.GameMangInstance.GameOverWater.SetActive(false);
            guiScript.GameMangInstance.PlayingModeMenu.SetActive(false);
            // Disables the LevelManager component, zeroes speed and clears the speed, brake and
            // left flags.
            LevelManager.Instance.enabled = false;
            Player.PlayerScript.speed = 0f;
            guiScript.GameMangInstance.keyPressedBrake = false;
            guiScript.GameMangInstance.keyPressedSpeed = false;
            guiScript.GameMangInstance.keyPressedLeft = false;
            FountainControlls.Instance.FountainControllZero();

        }

    }
    public void GameOverForWater()
    {

        // Same teardown as the time-out, but it shows the water panel and also hides the fountain.
        if (guiScript.GameMangInstance.WaterSlider.value <= 0f)
        {
            InterstitialAdShow.Instance.ShowInterstitial();
            guiScript.GameMangInstance.mainState = guiScript.MainState.GameOverMenu;
            guiScript.GameMangInstance.GameOverMenu.SetActive(true);
            guiScript.GameMangInstance.GameOverTime.SetActive(false);
            guiScript.GameMangInstance.GameOverWater.SetActive(true);
            guiScript.GameMangInstance.PlayingModeMenu.SetActive(false);
            LevelManager.Instance.WaterFount.SetActive(false);
            LevelManager.Instance.enabled = false;
            Player.PlayerScript.speed = 0f;
            guiScript.GameMangInstance.keyPressedBrake = false;
            guiScript.GameMangInstance.keyPressedSpeed = false;
            guiScript.GameMangInstance.keyPressedLeft = false;
            FountainControlls.Instance.FountainControllZero();

        }

    }

}
