using System;
using System.IO;
using UnityEngine;
using Xunit;

// Tests share static state (PlayerPrefs, Instance singletons, Time, Input): one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the program as its Main does, with typed commands, and resets the shared state.
/// </summary>
public abstract class GameTest : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();

    protected GameTest()
    {
        PlayerPrefs.DeleteAll();
        Console.SetOut(output);
        Program.Start();
    }

    public void Dispose()
    {
        Console.SetOut(console);
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Input.SetAxis("Vertical", 0);
        Input.SetAxis("Horizontal", 0);
        Input.acceleration = Vector3.zero;
        Engine.QuitRequested = false;
    }

    protected string Output
    {
        get { return output.ToString(); }
    }

    protected static guiScript Gui
    {
        get { return guiScript.GameMangInstance; }
    }

    protected static LevelManager Levels
    {
        get { return LevelManager.Instance; }
    }

    protected static Transform Truck
    {
        get { return Player.PlayerScript.transform; }
    }

    protected static void Do(params string[] lines)
    {
        foreach (string line in lines)
        {
            Program.Run(line);
        }
    }

    /// <summary>Starts a level, fills the tank at the water point and drives up to the fire.</summary>
    protected static void ReachFire(int level)
    {
        Do("click Managers LevelMode", "click Managers SetLevel " + level, "frames 1",
            "stay WaterPoint BusTrigger 500", "enter EndPoint" + level + " BusTrigger");
    }

    /// <summary>Plays level 1 from the start to its complete menu.</summary>
    protected static void CompleteLevel1()
    {
        ReachFire(1);
        Do("stay FireTrigger WaterCollider 510");
    }

    protected static float Heading(Transform t)
    {
        return (float)(Math.Atan2(t.forward.x, t.forward.z) * 180 / Math.PI);
    }
}
