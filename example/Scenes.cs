/*
 * Builds the loading scene and the town scene in code and registers them with Engine under the
 * indices Application.LoadLevel uses. Make and Point create objects, parenting before activating,
 * so an object under a hidden parent is not active in the hierarchy and its components wait for
 * Awake until that parent is shown. BuildSmallTown puts the three manager behaviours on one
 * object, fills their inspector fields, sets the truck's tuning and lays out twenty levels 100
 * units apart on x.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's two scenes, built as Unity would load them from the scene files: objects, components
/// and inspector values. Art is blank.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // Indices 0 and 1 serve Application.LoadLevel(int); the names serve LoadScene and
        // LoadLevel(string).
        Engine.RegisterScene(0, "Loading", BuildLoading);
        Engine.RegisterScene(1, "SmallTown", BuildSmallTown);
    }

    /// <summary>
    /// The constructor already adds the object to the scene list as active; SetActive comes after
    /// SetParent so the flag is judged under the real parent.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
    {
        GameObject o = new GameObject(name);
        o.tag = tag;
        if (parent != null)
        {
            o.transform.SetParent(parent.transform);
        }
        o.SetActive(active);
        return o;
    }

    static GameObject Point(string name, int level, float x, float z)
    {
        GameObject o = Make(name + level);
        // EndPoint3, for example, lands at 3 * 100 + 30 = 330 on x and 120 on z.
        o.transform.position = new Vector3(level * 100 + x, 0, z);
        return o;
    }

    static void BuildLoading()
    {
        // Program.Start finds this object by name to send it LoadLevel.
        Make("LoadingHandler").AddComponent<LoadingHandler>();
    }

    static void BuildSmallTown()
    {
        GameObject managers = Make("Managers");
        // Each manager's Awake runs inside its AddComponent call, before any field below is
        // assigned.
        guiScript gui = managers.AddComponent<guiScript>();
        LevelManager levels = managers.AddComponent<LevelManager>();
        managers.AddComponent<ScoringScript>();

        gui.CameraAnimation = Make("CameraAnimation");
        gui.CarFollowingCamera = Make("CarFollowingCamera", null, false);
        gui.FountainFollowingCamers = Make("FountainFollowingCamera", null, false);

        gui.MainMenu = Make("MainMenu");
        gui.levelMenu1 = Make("LevelMenu1", null, false);
        gui.levelMenu2 = Make("LevelMenu2", null, false);
        gui.PlayingModeMenu = Make("PlayingModeMenu", null, false);
        gui.LevelCompleteMenu = Make("LevelCompleteMenu", null, false);
        gui.GameOverMenu = Make("GameOverMenu", null, false);
        // Children of GameOverMenu, so they stay out of the hierarchy until that menu is shown,
        // whatever their own flag.
        gui.GameOverTime = Make("GameOverTime", gui.GameOverMenu, false);
        gui.GameOverWater = Make("GameOverWater", gui.GameOverMenu, false);
        gui.PauseMenu = Make("PauseMenu", null, false);
        gui.QuitMenu = Make("QuitMenu", null, false);
        gui.ControlSettingMenu = Make("ControlSettingMenu", null, false);
        gui.HowToPlayMenu = Make("HowToPlayMenu", null, false);
        gui.MainMenuControllsMenu = Make("MainMenuControllsMenu", gui.MainMenu, false);
        gui.soundOffbtnForMenu = Make("SoundOffButton", gui.MainMenu);
        gui.nextBtnHideInLevelCmplt = Make("NextButton", gui.LevelCompleteMenu);
        // Levels 2 to 20 get locks: i 0..8 gives Lock2..Lock10 under LevelMenu1, i 9..18 gives
        // Lock11..Lock20 under LevelMenu2.
        gui.LevelLocked = new GameObject[19];
        for (int i = 0; i < gui.LevelLocked.Length; i++)
        {
            gui.LevelLocked[i] = Make("Lock" + (i + 2), i < 9 ? gui.levelMenu1 : gui.levelMenu2);
        }
        gui.ArrowRightRotation = Make("ArrowRightRotation", gui.PlayingModeMenu);
        gui.ArrowLeftRotation = Make("ArrowLeftRotation", gui.PlayingModeMenu);
        gui.ArrowForward = Make("ArrowForward", gui.PlayingModeMenu);
        gui.ArrowReverse = Make("ArrowReverse", gui.PlayingModeMenu);
        gui.FonArrowRightRotation = Make("FonArrowRightRotation", gui.PlayingModeMenu);
        gui.FonArrowLeftRotation = Make("FonArrowLeftRotation", gui.PlayingModeMenu);
        gui.FonArrowForward = Make("FonArrowForward", gui.PlayingModeMenu);
        gui.FonArrowReverse = Make("FonArrowReverse", gui.PlayingModeMenu);
        gui.WaterSlider = Make("WaterSlider", gui.PlayingModeMenu).AddComponent<Slider>();
        // The slider clamps to 0..100 with minValue 0, so 500 water-point steps of 0.2 from empty
        // bring it to about 100, and further steps stay there.
        gui.WaterSlider.maxValue = 100;
        gui.FireSlider = Make("FireSlider", gui.PlayingModeMenu).AddComponent<Slider>();
        gui.FireSlider.maxValue = 100;
        gui.speedText = Make("SpeedText", gui.PlayingModeMenu).AddComponent<Text>();
        gui.RemainingTimeText = Make("RemainingTimeText", gui.PlayingModeMenu).AddComponent<Text>();
        gui.LevelCompleteTxt = Make("LevelCompleteText", gui.LevelCompleteMenu).AddComponent<Text>();
        // Tilt steering, as on the phone the game is made for.
        gui.RotationControl = 1;

        GameObject sound = Make("Sound");
        soundScript music = sound.AddComponent<soundScript>();
        // Order matters: Show reads entry 0 as music and entry 1 as the engine sound.
        music.gameAudio = new[] { sound.AddComponent<AudioSource>(), sound.AddComponent<AudioSource>() };

        CrossMarket market = Make("CrossMarket").AddComponent<CrossMarket>();
        market.tex = new[] { new Texture2D(), new Texture2D(), new Texture2D() };
        market.links = new[] { "https://example.org/app1", "https://example.org/app2", "https://example.org/app3" };
        market.backgroundTex = new Texture2D();
        market.crossMarketStyle = new GUIStyle();

        GameObject truck = Make("Truck", null, true, "Player");
        // Added before Player, so the controller already exists when Player's Awake runs.
        truck.AddComponent<CharacterController>();
        Player player = truck.AddComponent<Player>();
        player.maxSpeed = 12;
        player.minSpeed = -5;
        player.reverseSpeed = 3;
        player.rotationSpeed = 40;
        player.rotationSpeedAbove20 = 36;
        player.rotationSpeedAbove40 = 32;
        player.rotationSpeedAbove60 = 28;
        player.rotationSpeedAbove80 = 24;
        player.positiveAcc = 4;
        player.brakeAcc = 8;
        player.friction = 2;
        player.fastBrake = 15;
        gui.PlayerCar = truck;
        // The truck's trigger child: WaterPointPicker fills only for a collider tagged BusTrigger,
        // and the host's stay and enter commands name this object.
        Make("BusTrigger", truck, true, "BusTrigger").AddComponent<Collider>();
        Make("Arrow", truck, true, "Arrow").AddComponent<guidingArrow>();

        Make("Wall", null, true, "Wall1").AddComponent<Collider>();
        Make("WaterPoint").AddComponent<WaterPointPicker>();
        Make("FireTrigger").AddComponent<LevelCompleteScript>();
        GameObject fountain = Make("Fountain");
        fountain.AddComponent<FountainControlls>();
        // The collider sent with stay to FireTrigger while spraying.
        Make("WaterCollider", fountain, true, "WaterCollider").AddComponent<Collider>();
        levels.WaterFount = fountain;

        // Entry i of each array belongs to level i + 1.
        levels.startPoints = new GameObject[20];
        levels.endPoints = new GameObject[20];
        levels.FountPoints = new GameObject[20];
        levels.ContentsForLevels = new GameObject[20];
        for (int i = 0; i < levels.startPoints.Length; i++)
        {
            levels.startPoints[i] = Point("StartPoint", i + 1, 0, 0);
            levels.endPoints[i] = Point("EndPoint", i + 1, 30, 120);
            levels.endPoints[i].AddComponent<ShowFountainScript>();
            // The end point's only child, so GetChild(0) in Program.Show reads it as the fire.
            Make("Flame" + (i + 1), levels.endPoints[i]);
            levels.FountPoints[i] = Point("FountPoint", i + 1, 30, 110);
            levels.ContentsForLevels[i] = Point("Contents", i + 1, 0, 60);
            GameObject[] contents = new GameObject[3];
            for (int j = 0; j < contents.Length; j++)
            {
                // Three contents per level; a guiScript without the matching public LevelNContents
                // field makes GetField return null and SetValue throw.
                contents[j] = Make("Content" + (i + 1) + "_" + (j + 1), levels.ContentsForLevels[i]);
            }
            // The inspector's Level1Contents ... Level20Contents.
            typeof(guiScript).GetField("Level" + (i + 1) + "Contents").SetValue(gui, contents);
        }
    }
}
