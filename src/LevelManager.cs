/*
 * Keeps level selection and progress. SetLevel moves the tagged Player and the water fountain to a
 * level's start and fountain points, activates only that level's end point and contents, resets
 * the fire and water sliders, and sets the countdown and levelState. Progress is stored in
 * PlayerPrefs under "unlocklevel"; OnComplete raises it, and CheckLocks switches the lock objects
 * on or off from it. SetLevel uses the player found in Start, so it must run after Start.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour
{
    private static LevelManager instance;
    /// <summary>
    /// Found by tag in Start and moved by SetLevel.
    /// </summary>
    private GameObject player;
    /// <summary>
    /// 1-based level number written by SetLevel and read by OnComplete.
    /// </summary>
    public int currLevel;
    public bool FollowEndPoint;
    /// <summary>
    /// These four arrays run in parallel per level, each indexed by level number minus one.
    /// </summary>
    public GameObject[] startPoints;
    public GameObject[] ContentsForLevels;
    public GameObject[] endPoints;
    public GameObject[] FountPoints;

    public int num;
    public GameObject WaterFount;
    /// <summary>
    /// Overwritten from PlayerPrefs in Start and CheckLocks, so the initializer matters only before
    /// Start.
    /// </summary>
    public int unlockedLevels = 1;

    public LevelState levelState;
    public static LevelManager Instance
    {
        get { return instance; }
    }
    private void Awake()
    {
        instance = this;
    }
    // Use this for initialization
    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");

        FollowEndPoint = false;
        // Falls back to 1 when nothing has been saved, so only the first level counts as unlocked
        // at first launch.
        unlockedLevels = PlayerPrefs.GetInt("unlocklevel", 1);
        CheckLocks();
    }

    // Update is called once per frame
    void Update()
    {
    }
    public void OnComplete()
    {
        // Only ever raises the saved value: with 3 stored, finishing level 3 stores 4, while
        // replaying level 2 leaves 3.
        if (currLevel >= PlayerPrefs.GetInt("unlocklevel", 1))
        {
            PlayerPrefs.SetInt("unlocklevel", LevelManager.Instance.currLevel + 1);
        }
        CheckLocks();
    }
    public void CheckLocks()
    {
        unlockedLevels = PlayerPrefs.GetInt("unlocklevel", 1);

        // Index i is hidden when i < unlockedLevels - 1. With 4 stored, LevelLocked[0] to [2] are
        // hidden and the rest shown; with the default 1, every lock is shown.
        for (int i = 0; i < guiScript.GameMangInstance.LevelLocked.Length; i++)
        {
            if (i < unlockedLevels - 1)
            {
                guiScript.GameMangInstance.LevelLocked[i].SetActive(false);
            }
            else
            {
                guiScript.GameMangInstance.LevelLocked[i].SetActive(true);
            }
        }
    }
    /// <summary>
    /// The declaration order follows the level numbers, and LevelCompleteScript pairs each value
    /// with the endPoints entry at its position.
    /// </summary>
    public enum LevelState
    {
        Level1, Level2, Level3, Level4, Level5, Level6, Level7, Level8, Level9, Level10,
        Level11, Level12, Level13, Level14, Level15, Level16, Level17, Level18, Level19, Level20

    }

    /// <summary>
    /// Takes a 1-based level number. The parameter hides the public num field, which this method
    /// does not touch, and a value below 1 or above an array's length throws when indexing.
    /// </summary>
    public void SetLevel(int num)
    {
        currLevel = num;
        player.transform.position = startPoints[currLevel - 1].transform.position;
        player.transform.forward = startPoints[currLevel - 1].transform.forward;

        WaterFount.transform.position = FountPoints[currLevel - 1].transform.position;
        WaterFount.transform.forward = FountPoints[currLevel - 1].transform.forward;

        // Afterwards exactly one end point and one contents object are active: the pair at
        // currLevel - 1.
        for (int i = 0; i < endPoints.Length; i++)
        {
            if (i == currLevel - 1)
            {
                endPoints[i].SetActive(true);
            }
            else
            {
                endPoints[i].SetActive(false);
            }
        }
        for (int i = 0; i < ContentsForLevels.Length; i++)
        {
            if (i == currLevel - 1)
            {
                ContentsForLevels[i].SetActive(true);
            }
            else
            {
                ContentsForLevels[i].SetActive(false);
            }
        }

        guiScript.GameMangInstance.StartGame();
        guiScript.GameMangInstance.mainState = guiScript.MainState.PlayingMenu;
        guiScript.GameMangInstance.FireSlider.value = 100f;
        guiScript.GameMangInstance.WaterSlider.value = 0f;
        // The countdown falls by 5 s per level from 150 to 110 at level 9, then is 100 at 10, 110
        // for 11 to 15, 100 for 16 to 18, then 90 and 80. A number outside 1 to 20 leaves the
        // previous countdown and levelState in place.
        if (num == 1)
        {
            ScoringScript.ScoringInstance.SecondsRemainig = 150f;
            levelState = LevelState.Level1;
        }
        else if (num == 2)
        {
            ScoringScript.ScoringInstance.SecondsRemainig = 145f;
            levelState = LevelState.Level2;
        }
        else if (num == 3)
        {
            ScoringScript.ScoringInstance.SecondsRemainig = 140f;
            levelState = LevelState.Level3;
        }
        else if (num == 4)
        {
            ScoringScript.ScoringInstance.SecondsRemainig = 135f;
            levelState = LevelState.Level4;
        }
        else if (num == 5)
        {
            ScoringScript.ScoringInstance.SecondsRemainig = 130f;
            levelState = LevelState.Level5;
        }
        else if (num == 6)
        {
            ScoringScript.ScoringInstance.SecondsRemainig = 125f;
            levelState = LevelState.Level6;
        }
        else if (num == 7)
        {
            ScoringScript.ScoringInstance.SecondsRemainig = 120f;
            levelState = LevelState.Level7;
        }
        else if (num == 8)
        {
            ScoringScript.ScoringInstance.SecondsRemainig = 115f;
            levelState = LevelState.Level8;
        }
        else if (num == 9)
        {
            ScoringScript.ScoringInstance.SecondsRemainig = 110f;
            levelState = LevelState.Level9;
        }
        else if (num == 10)
        {
            ScoringScript.ScoringInstance.SecondsRemainig = 100f;
            levelState = LevelState.Level10;
        }
        else if (num == 11)
        {
            ScoringScript.ScoringInstance.SecondsRemainig = 110f;
            levelState = LevelState.Level11;
        }
        else if (num == 12)
        {
            ScoringScript.ScoringInstance.SecondsRemainig = 110f;
            levelState = LevelState.Level12;
        }
        else if (num == 13)
        {
            ScoringScript.ScoringInstance.SecondsRemainig = 110f;
            levelState = LevelState.Level13;
        }
        else if (num == 14)
        {
            ScoringScript.ScoringInstance.SecondsRemainig = 110f;
            levelState = LevelState.Level14;
        }
        else if (num == 15)
        {
            ScoringScript.ScoringInstance.SecondsRemainig = 110f;
            levelState = LevelState.Level15;
        }
        else if (num == 16)
        {
            ScoringScript.ScoringInstance.SecondsRemainig = 100f;
            levelState = LevelState.Level16;
        }
        else if (num == 17)
        {
            ScoringScript.ScoringInstance.SecondsRemainig = 100f;
            levelState = LevelState.Level17;
        }
        else if (num == 18)
        {
            ScoringScript.ScoringInstance.SecondsRemainig = 100f;
            levelState = LevelState.Level18;
        }
        else if (num == 19)
        {
            ScoringScript.ScoringInstance.SecondsRemainig = 90f;
            levelState = LevelState.Level19;
        }
        else if (num == 20)
        {
            ScoringScript.ScoringInstance.SecondsRemainig = 80f;
            levelState = LevelState.Level20;
        }
    }
}
