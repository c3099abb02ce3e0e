/*
 * Drives the game from text, turning each input line into one simulated input, a run of frames, a
 * message to a named object or a printout of game state. Start has to run first, since every
 * command looks up objects of the town scene it ends on. Run parses a line, acts on it, then
 * performs any scene load a message asked for; a failing command prints one error line and the
 * loop reads the next. Frames passes an optional physics-step callback to Engine.Frame, which is
 * how stay repeats a trigger message.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Does the host's part: loads the loading scene, ends its animation, then runs typed commands
/// (see README.md) until input ends or the game quits.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Start();
        string line;
        // Ends at end of input or once Application.Quit has set QuitRequested; a quit asked for
        // during a command still lets that command finish.
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            Run(line);
        }
    }

    /// <summary>
    /// Loads scene 0, runs a frame, and sends LoadLevel as the loading animation's end event does,
    /// then runs the town's first frame.
    /// </summary>
    public static void Start()
    {
        Scenes.Register();
        Engine.LoadScene("Loading");
        Engine.Frame();
        GameObject.Find("LoadingHandler").SendMessage("LoadLevel");
        // A level load asked for by the message is only recorded by Engine; it is built here, and
        // the next frame runs Start on the new scene's behaviours.
        Engine.LoadPending();
        Engine.Frame();
    }

    public static void Run(string line)
    {
        // Null separators split on any whitespace, and dropping empty entries tolerates repeated
        // spaces; blank lines and lines starting with # are skipped.
        string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#"))
        {
            return;
        }
        // A missing word, a bad number, an unknown name or an unknown command ends as one printed
        // error line; exceptions thrown inside game methods are already logged by Engine.Send.
        try
        {
            switch (words[0])
            {
                case "click":
                    // An optional fourth word is parsed as an int and passed on, so 'click
                    // Managers SetLevel 3' calls SetLevel(3); without it null is passed.
                    Find(words[1]).SendMessage(words[2], words.Length > 3 ? (object)int.Parse(words[3]) : null);
                    break;
                case "key":
                    Input.PressKey(Enum.Parse<KeyCode>(words[1]));
                    break;
                case "axis":
                    Input.SetAxis(words[1], Number(words[2]));
                    break;
                case "tilt":
                    Input.acceleration = new Vector3(Number(words[1]), 0, 0);
                    break;
                case "tap":
                    Input.Tap(Number(words[1]), Number(words[2]));
                    break;
                case "frames":
                    Frames(words, 1, null);
                    break;
                case "enter":
                    Find(words[1]).SendMessage("OnTriggerEnter", ColliderOf(words[2]), SendMessageOptions.DontRequireReceiver);
                    break;
                case "stay":
                    GameObject target = Find(words[1]);
                    Collider other = ColliderOf(words[2]);
                    // Both objects are looked up once, before the frames. Each frame's physics
                    // step then sends OnTriggerStay while the other object stays active; the step
                    // is skipped at timeScale 0, and an inactive target drops the message.
                    Frames(words, 3, () =>
                    {
                        if (other.gameObject.activeInHierarchy)
                        {
                            target.SendMessage("OnTriggerStay", other, SendMessageOptions.DontRequireReceiver);
                        }
                    });
                    break;
                case "hit":
                    Find(words[1]).SendMessage("OnControllerColliderHit", new ControllerColliderHit(Find(words[2])), SendMessageOptions.DontRequireReceiver);
                    break;
                case "show":
                    Show();
                    break;
                default:
                    throw new FormatException("unknown command '" + words[0] + "'");
            }
            // Reached only when the command succeeded, so a load asked for by a message takes
            // effect before the next line, as Frame does for its own calls.
            Engine.LoadPending();
        }
        catch (Exception e)
        {
            Console.WriteLine("error: " + e.Message);
        }
    }

    static void Frames(string[] words, int at, Action physicsStep)
    {
        int n = int.Parse(words[at]);
        for (int i = 0; i < n; i++)
        {
            Engine.Frame(physicsStep);
        }
    }

    static float Number(string text)
    {
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    static GameObject Find(string name)
    {
        GameObject o = GameObject.Find(name);
        if (o == null)
        {
            throw new ArgumentException("no active object named " + name);
        }
        return o;
    }

    static Collider ColliderOf(string name)
    {
        Collider c = Find(name).GetComponent<Collider>();
        if (c == null)
        {
            throw new ArgumentException(name + " has no collider");
        }
        return c;
    }

    static string Heading(Transform t)
    {
        Vector3 f = t.forward;
        // Compass angle of the forward vector, clockwise from +z, in [0, 360): forward (1, 0, 0)
        // gives 90.0, and (-1, 0, 0) gives -90 + 360 = 270.0.
        return ((Math.Atan2(f.x, f.z) * 180 / Math.PI + 360) % 360).ToString("F1", CultureInfo.InvariantCulture);
    }

    static void Show()
    {
        guiScript gui = guiScript.GameMangInstance;
        LevelManager levels = LevelManager.Instance;
        Player truck = Player.PlayerScript;
        Console.WriteLine("mainState " + gui.mainState + ", levelState " + levels.levelState + ", currLevel " + levels.currLevel + ", timeScale " + Time.timeScale);
        Console.WriteLine("truck speed " + truck.speed.ToString("F2", CultureInfo.InvariantCulture) + ", position " + truck.transform.position + ", heading " + Heading(truck.transform) + ", arrow heading " + Heading(guidingArrow.Instance.transform));
        Console.WriteLine("speed text '" + gui.speedText.text + "', time text '" + gui.RemainingTimeText.text + "', complete text '" + gui.LevelCompleteTxt.text + "'");
        Console.WriteLine("water " + gui.WaterSlider.value.ToString("F2", CultureInfo.InvariantCulture) + ", fire " + gui.FireSlider.value.ToString("F2", CultureInfo.InvariantCulture) + ", music muted " + soundScript.SoundInstance.gameAudio[0].mute + ", engine muted " + soundScript.SoundInstance.gameAudio[1].mute + ", engine playing " + soundScript.SoundInstance.gameAudio[1].isPlaying);
        // Every public GameObject field of guiScript that is set and active in the hierarchy is
        // listed by field name, so a new menu field appears here without changes.
        var shown = typeof(guiScript).GetFields(BindingFlags.Public | BindingFlags.Instance)
            .Where(f => f.FieldType == typeof(GameObject) && f.GetValue(gui) != null && ((GameObject)f.GetValue(gui)).activeInHierarchy)
            .Select(f => f.Name);
        Console.WriteLine("showing: " + string.Join(" ", shown) + (levels.WaterFount.activeSelf ? " Fountain" : ""));
        // An end point counts as burning while its first child, the Flame that Scenes builds under
        // it, is active; locks are filtered by activeSelf, so they are listed even while their
        // level menu is hidden.
        Console.WriteLine("end points: " + string.Join(" ", levels.endPoints.Where(e => e.activeSelf).Select(e => e.name + (e.transform.GetChild(0).gameObject.activeSelf ? "(burning)" : ""))) + ", locked: " + string.Join(" ", gui.LevelLocked.Where(l => l.activeSelf).Select(l => l.name)));
        Console.WriteLine("saved: " + string.Join(", ", new[] { "unlocklevel", "musicstate", "crossmarketNum" }.Where(PlayerPrefs.HasKey).Select(k => k + "=" + PlayerPrefs.GetInt(k))));
    }
}
