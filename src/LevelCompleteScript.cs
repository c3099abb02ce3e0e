/*
 * Drives the end of a level: while an object tagged WaterCollider stays inside this object's
 * trigger, it writes the level's completion text, lowers the shared FireSlider and adds contact
 * time to TimingForWater. Once that time passes a level-dependent limit, it forces the slider to
 * zero and hides the first child of the current level's end point. LevelComplete then checks for a
 * slider at exactly zero and, if so, saves progress through LevelManager, shows the completion
 * menu, hides every level's end point and contents, and pauses time. Both steps read and write
 * fields on guiScript.GameMangInstance and LevelManager.Instance, so those singletons must exist
 * before either runs.
 */
using UnityEngine;

public class LevelCompleteScript : MonoBehaviour
{
    /// <summary>
    /// Holds whichever LevelCompleteScript ran Awake most recently, and stays null until then, so
    /// no script may read Instance before this object's Awake.
    /// </summary>
    private static LevelCompleteScript instance;

    public static LevelCompleteScript Instance
    {
        get { return instance; }
    }
    /// <summary>
    /// Because the reference is set in Awake, it is ready for other scripts' Start methods in the
    /// same scene load, since Unity runs Awake on those objects before any Start.
    /// </summary>
    private void Awake()
    {
        instance = this;
    }
    // Use this for initialization
    void Start()
    {

    }
    
    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Unity calls this on every physics step while another collider overlaps this trigger, so each
    /// decrement and timer increment below happens once per step, not once per entry. Only one
    /// level block matches, because levelState holds a single value. The blocks differ only in
    /// text, step size, time limit and end point index.
    /// </summary>
    void OnTriggerStay(Collider col)
    {

        // Contact from any other tag leaves the slider and the timer unchanged.
        if (col.gameObject.tag == "WaterCollider")
        {
            if (LevelManager.Instance.levelState == LevelManager.LevelState.Level1)
            {
                // Level N writes its own text and uses endPoints[N - 1]; the text is rewritten on
                // every step of contact, not just the first.
                guiScript.GameMangInstance.LevelCompleteTxt.text = "Level 1 Complete!";
                // Levels 1 and 2 drain 0.12 per step with a 10 s limit, which is double the rate
                // and half the limit of the later levels.
                guiScript.GameMangInstance.FireSlider.value -= 0.12f;
                // The limit is compared with the timer before this call adds its own deltaTime at
                // the end, so zeroing lands one step after the limit is crossed. For example, if
                // each call adds 0.02, the timer first exceeds 10 on about the 502nd call, and by
                // then the 0.12 steps have taken roughly 60 off the slider.
                if (guiScript.GameMangInstance.TimingForWater > 10f)
                {
                    // An exact zero is the value LevelComplete tests for, so this assignment is
                    // what allows the completion step to proceed.
                    guiScript.GameMangInstance.FireSlider.value = 0f;
                    // Hides only the first child of this level's end point; the end point itself
                    // stays active until LevelComplete deactivates every end point.
                    LevelManager.Instance.endPoints[0].transform.GetChild(0).gameObject.SetActive(false);
                }
            }
            if (LevelManager.Instance.levelState == LevelManager.LevelState.Level2)
            {
                guiScript.GameMangInstance.LevelCompleteTxt.text = "Level 2 Complete!";
                guiScript.GameMangInstance.FireSlider.value -= 0.12f;
                if (guiScript.GameMangInstance.TimingForWater > 10f)
                {
                    guiScript.GameMangInstance.FireSlider.value = 0f;
                    LevelManager.Instance.endPoints[1].transform.GetChild(0).gameObject.SetActive(false);
                }
            }
			// From level 3 on, each step removes 0.06 and the limit is 20 s. At 0.02 per call,
			// that is about 1000 calls removing roughly 60 before the forced zero.
			if (LevelManager.Instance.levelState == LevelManager.LevelState.Level3)
            {
                guiScript.GameMangInstance.LevelCompleteTxt.text = "Level 3 Complete!";
                guiScript.GameMangInstance.FireSlider.value -= 0.06f;
                if (guiScript.GameMangInstance.TimingForWater > 20f)
                {
                    guiScript.GameMangInstance.FireSlider.value = 0f;
                    LevelManager.Instance.endPoints[2].transform.GetChild(0).gameObject.SetActive(false);
                }
            }
			if (LevelManager.Instance.levelState == LevelManager.LevelState.Level4)
            {
                guiScript.GameMangInstance.LevelCompleteTxt.text = "Level 4 Complete!";
                guiScript.GameMangInstance.FireSlider.value -= 0.06f;
                if (guiScript.GameMangInstance.TimingForWater > 20f)
                {
                    guiScript.GameMangInstance.FireSlider.value = 0f;
                    LevelManager.Instance.endPoints[3].transform.GetChild(0).gameObject.SetActive(false);
                }
            }

			if (LevelManager.Instance.levelState == LevelManager.LevelState.Level5)
            {
                guiScript.GameMangInstance.LevelCompleteTxt.text = "Level 5 Complete!";
                guiScript.GameMangInstance.FireSlider.value -= 0.06f;
                if (guiScript.GameMangInstance.TimingForWater > 20f)
                {
                    guiScript.GameMangInstance.FireSlider.value = 0f;
                    LevelManager.Instance.endPoints[4].transform.GetChild(0).gameObject.SetActive(false);
                }
            }
		// Levels 6 to 20 repeat the same pattern, each indexing endPoints one below its level
		// number, so endPoints needs at least as many entries as the highest level played.
		if (LevelManager.Instance.levelState == LevelManager.LevelState.Level6)
            {
                guiScript.GameMangInstance.LevelCompleteTxt.text = "Level 6 Complete!";
                guiScript.GameMangInstance.FireSlider.value -= 0.06f;
                if (guiScript.GameMangInstance.TimingForWater > 20f)
                {
                    guiScript.GameMangInstance.FireSlider.value = 0f;
                    LevelManager.Instance.endPoints[5].transform.GetChild(0).gameObject.SetActive(false);
                }
            }
            if (LevelManager.Instance.levelState == LevelManager.LevelState.Level7)
            {
                guiScript.GameMangInstance.LevelCompleteTxt.text = "Level 7 Complete!";
                guiScript.GameMangInstance.FireSlider.value -= 0.06f;
                if (guiScript.GameMangInstance.TimingForWater > 20f)
                {
                    guiScript.GameMangInstance.FireSlider.value = 0f;
                    LevelManager.Instance.endPoints[6].transform.GetChild(0).gameObject.SetActive(false);
                }
            }
            if (LevelManager.Instance.levelState == LevelManager.LevelState.Level8)
            {
                guiScript.GameMangInstance.LevelCompleteTxt.text = "Level 8 Complete!";
                guiScript.GameMangInstance.FireSlider.value -= 0.06f;
                if (guiScript.GameMangInstance.TimingForWater > 20f)
                {
                    guiScript.GameMangInstance.FireSlider.value = 0f;
                    LevelManager.Instance.endPoints[7].transform.GetChild(0).gameObject.SetActive(false);
                }
            }
            if (LevelManager.Instance.levelState == LevelManager.LevelState.Level9)
            {
                guiScript.GameMangInstance.LevelCompleteTxt.text = "Level 9 Complete!";
                guiScript.GameMangInstance.FireSlider.value -= 0.06f;
                if (guiScript.GameMangInstance.TimingForWater > 20f)
                {
                    guiScript.GameMangInstance.FireSlider.value = 0f;
                    LevelManager.Instance.endPoints[8].transform.GetChild(0).gameObject.SetActive(false);
                }
            }
            if (LevelManager.Instance.levelState == LevelManager.LevelState.Level10)
            {
                guiScript.GameMangInstance.LevelCompleteTxt.text = "Level 10 Complete!";
                guiScript.GameMangInstance.FireSlider.value -= 0.06f;
                if (guiScript.GameMangInstance.TimingForWater > 20f)
                {
                    guiScript.GameMangInstance.FireSlider.value = 0f;
                    LevelManager.Instance.endPoints[9].transform.GetChild(0).gameObject.SetActive(false);
                }
            }
            if (LevelManager.Instance.levelState == LevelManager.LevelState.Level11)
            {
                guiScript.GameMangInstance.LevelCompleteTxt.text = "Level 11 Complete!";
                guiScript.GameMangInstance.FireSlider.value -= 0.06f;
                if (guiScript.GameMangInstance.TimingForWater > 20f)
                {
                    guiScript.GameMangInstance.FireSlider.value = 0f;
                    LevelManager.Instance.endPoints[10].transform.GetChild(0).gameObject.SetActive(false);
                }
            }
            if (LevelManager.Instance.levelState == LevelManager.LevelState.Level12)
            {
                guiScript.GameMangInstance.LevelCompleteTxt.text = "Level 12 Complete!";
                guiScript.GameMangInstance.FireSlider.value -= 0.06f;
                if (guiScript.GameMangInstance.TimingForWater > 20f)
                {
                    guiScript.GameMangInstance.FireSlider.value = 0f;
                    LevelManager.Instance.endPoints[11].transform.GetChild(0).gameObject.SetActive(false);
                }
            }
            if (LevelManager.Instance.levelState == LevelManager.LevelState.Level13)
            {
                guiScript.GameMangInstance.LevelCompleteTxt.text = "Level 13 Complete!";
                guiScript.GameMangInstance.FireSlider.value -= 0.06f;
                if (guiScript.GameMangInstance.TimingForWater > 20f)
                {
                    guiScript.GameMangInstance.FireSlider.value = 0f;
                    LevelManager.Instance.endPoints[12].transform.GetChild(0).gameObject.SetActive(false);
                }
            }
            if (LevelManager.Instance.levelState == LevelManager.LevelState.Level14)
            {
                guiScript.GameMangInstance.LevelCompleteTxt.text = "Level 14 Complete!";
                guiScript.GameMangInstance.FireSlider.value -= 0.06f;
                if (guiScript.GameMangInstance.TimingForWater > 20f)
                {
                    guiScript.GameMangInstance.FireSlider.value = 0f;
                    LevelManager.Instance.endPoints[13].transform.GetChild(0).gameObject.SetActive(false);
                }
            }
            if (LevelManager.Instance.levelState == LevelManager.LevelState.Level15)
            {
                guiScript.GameMangInstance.LevelCompleteTxt.text = "Level 15 Complete!";
                guiScript.GameMangInstance.FireSlider.value -= 0.06f;
                if (guiScript.GameMangInstance.TimingForWater > 20f)
                {
                    guiScript.GameMangInstance.FireSlider.value = 0f;
                    LevelManager.Instance.endPoints[14].transform.GetChild(0).gameObject.SetActive(false);
                }
            }
            if (LevelManager.Instance.levelState == LevelManager.LevelState.Level16)
            {
                guiScript.GameMangInstance.LevelCompleteTxt.text = "Level 16 Complete!";
                guiScript.GameMangInstance.FireSlider.value -= 0.06f;
                if (guiScript.GameMangInstance.TimingForWater > 20f)
                {
                    guiScript.GameMangInstance.FireSlider.value = 0f;
                    LevelManager.Instance.endPoints[15].transform.GetChild(0).gameObject.SetActive(false);
                }
            }
            if (LevelManager.Instance.levelState == LevelManager.LevelState.Level17)
            {
                guiScript.GameMangInstance.LevelCompleteTxt.text = "Level 17 Complete!";
                guiScript.GameMangInstance.FireSlider.value -= 0.06f;
                if (guiScript.GameMangInstance.TimingForWater > 20f)
                {
                    guiScript.GameMangInstance.FireSlider.value = 0f;
                    LevelManager.Instance.endPoints[16].transform.GetChild(0).gameObject.SetActive(false);
                }
            }
            if (LevelManager.Instance.levelState == LevelManager.LevelState.Level18)
            {
                guiScript.GameMangInstance.LevelCompleteTxt.text = "Level 18 Complete!";
                guiScript.GameMangInstance.FireSlider.value -= 0.06f;
                if (guiScript.GameMangInstance.TimingForWater > 20f)
                {
                    guiScript.GameMangInstance.FireSlider.value = 0f;
                    LevelManager.Instance.endPoints[17].transform.GetChild(0).gameObject.SetActive(false);
                }
            }
            if (LevelManager.Instance.levelState == LevelManager.LevelState.Level19)
            {
                guiScript.GameMangInstance.LevelCompleteTxt.text = "Level 19 Complete!";
                guiScript.GameMangInstance.FireSlider.value -= 0.06f;
                if (guiScript.GameMangInstance.TimingForWater > 20f)
                {
                    guiScript.GameMangInstance.FireSlider.value = 0f;
                    LevelManager.Instance.endPoints[18].transform.GetChild(0).gameObject.SetActive(false);
                }
            }
            // Level 20 reads endPoints[19], the highest index used here.
            if (LevelManager.Instance.levelState == LevelManager.LevelState.Level20)
            {
                guiScript.GameMangInstance.LevelCompleteTxt.text = "Level 20 Complete!";
                guiScript.GameMangInstance.FireSlider.value -= 0.06f;
                if (guiScript.GameMangInstance.TimingForWater > 20f)
                {
                    guiScript.GameMangInstance.FireSlider.value = 0f;
                    LevelManager.Instance.endPoints[19].transform.GetChild(0).gameObject.SetActive(false);
                }
            }
            // Runs once per step of contact for every level, after the checks above. The timer
            // lives on the shared gui object, so its value carries over between calls, and this
            // method only ever adds to it.
            guiScript.GameMangInstance.TimingForWater += Time.deltaTime;
 
        }
    }
    /// <summary>
    /// Leaving the trigger does nothing, so the slider and the timer keep their values until
    /// contact resumes.
    /// </summary>
    void OnTriggerExit(Collider col)
    {
    }
    /// <summary>
    /// Completes the level only when the fire slider holds exactly 0, the value OnTriggerStay
    /// assigns once the time limit passes; for any other value the call does nothing.
    /// </summary>
    public void LevelComplete()
    {
        if (guiScript.GameMangInstance.FireSlider.value == 0)
        {
            // Saves unlock progress and refreshes the lock objects before the menu appears.
            LevelManager.Instance.OnComplete();

			ShowAds.ShowHeyzapp();
                    
	        // Swaps the playing UI for the completion menu and records the new main state, which
	        // also stops ScoringScript's countdown, since that runs only in PlayingMenu.
	        guiScript.GameMangInstance.LevelCompleteMenu.SetActive(true);
            guiScript.GameMangInstance.mainState = guiScript.MainState.LevelCompleteMenu;
            guiScript.GameMangInstance.PlayingModeMenu.SetActive(false);
            FountainControlls.Instance.FountainControllZero();
            // The same index walks endPoints and ContentsForLevels, so ContentsForLevels must have
            // at least as many entries as endPoints or this loop throws.
            for (int i = 0; i < LevelManager.Instance.endPoints.Length; i++)
            {

                LevelManager.Instance.endPoints[i].SetActive(false);
                LevelManager.Instance.ContentsForLevels[i].SetActive(false);
            }
            // Doubles whatever water remains; for example, 30 becomes 60.
            guiScript.GameMangInstance.WaterSlider.value = guiScript.GameMangInstance.WaterSlider.value * 2f;
            guiScript.GameMangInstance.LevelCompleteAdd = true;
            // Refilling the fire slider to 100 also makes any repeated call do nothing, because
            // the zero check at the top then fails.
            guiScript.GameMangInstance.FireSlider.value = 100f;
            // A time scale of zero stops physics steps and zeroes Time.deltaTime, so the trigger,
            // the car movement and the countdown all halt until something restores the scale.
            Time.timeScale = 0;

        }
    }
}
