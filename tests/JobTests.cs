/*
 * Each fact starts from the loaded town, runs a short script of command strings (clicks on named
 * handlers, keys, axis and tilt values, trigger stays and enters, frame steps) and then checks
 * menus, level state, the truck, sliders, PlayerPrefs and the logged Output. ReachFire and
 * CompleteLevel1 set up the later stages of a level. Frame counts carry the timing: the countdown
 * asserts imply 0.02 seconds per frame, so 50 frames make one second.
 */
using UnityEngine;
using Xunit;

/// <summary>One short test for each of the game's jobs, driven through the start's commands.</summary>
public class JobTests : GameTest
{
    [Fact]
    public void Loading_asks_for_an_interstitial_and_shows_the_towns_main_menu()
    {
        // Nothing is clicked first, so these asserts check the state right after loading: an
        // interstitial request in the log and the main menu as the current state.
        Assert.Contains("ad: interstitial asked for", Output);
        Assert.Equal(guiScript.MainState.MainMenu, Gui.mainState);
        Assert.True(Gui.MainMenu.activeSelf);
    }

    [Fact]
    public void Menus_open_and_close()
    {
        // Page two of the level list replaces page one, so the second is shown and the first
        // hidden.
        Do("click Managers LevelMode", "click Managers LevelMenu2ShowFun");
        Assert.True(Gui.levelMenu2.activeSelf);
        Assert.False(Gui.levelMenu1.activeSelf);
        // Going back to page one and then leaving the list leaves page one hidden.
        Do("click Managers LevelMenu1ShowFun", "click Managers backFromLevles");
        Assert.False(Gui.levelMenu1.activeSelf);
        Do("click Managers HowToPlayShowFun");
        Assert.Equal(guiScript.MainState.HowToPlayMenu, Gui.mainState);
        Do("click Managers HowToPlayQuitFun", "click Managers ControlSettingFun");
        Assert.True(Gui.ControlSettingMenu.activeSelf);
        // MainMenuControllFuntionDown toggles the controls menu: the first click shows it and the
        // second click hides it again and returns to the main menu.
        Do("click Managers ControlSettingExitFun", "click Managers MainMenuControllFuntionDown");
        Assert.False(Gui.ControlSettingMenu.activeSelf);
        Assert.True(Gui.MainMenuControllsMenu.activeSelf);
        Do("click Managers MainMenuControllFuntionDown");
        Assert.False(Gui.MainMenuControllsMenu.activeSelf);
        Assert.True(Gui.MainMenu.activeSelf);
        Assert.Equal(guiScript.MainState.MainMenu, Gui.mainState);
    }

    [Fact]
    public void Escape_on_the_main_menu_asks_for_an_ad_and_opens_the_quit_menu()
    {
        // One frame is stepped after the key press before the quit menu is checked.
        Do("key Escape", "frames 1");
        Assert.Contains("ad: StartApp asked for", Output);
        Assert.True(Gui.QuitMenu.activeSelf);
        // Declining leaves QuitRequested false; it becomes true once QuitYesFunction is clicked.
        Do("click Managers QuitNoFunction");
        Assert.True(Gui.MainMenu.activeSelf);
        Assert.False(Engine.QuitRequested);
        Do("key Escape", "frames 1", "click Managers QuitYesFunction");
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void Sound_button_mutes_both_tracks_and_a_new_load_restores_it()
    {
        // A musicstate of 1 records the muted choice; after the reload, both gameAudio tracks and
        // the sound-off icon come back muted from that saved value, and a second tap sets it back
        // to 0.
        Do("click Managers SoundBtnTap");
        Assert.Equal(1, PlayerPrefs.GetInt("musicstate"));
        Do("click Managers MainMenuFunction", "frames 1");
        Assert.True(soundScript.SoundInstance.gameAudio[0].mute);
        Assert.True(soundScript.SoundInstance.gameAudio[1].mute);
        Assert.True(Gui.soundOffbtnForMenu.activeSelf);
        Do("click Managers SoundBtnTap");
        Assert.False(soundScript.SoundInstance.gameAudio[1].mute);
        Assert.Equal(0, PlayerPrefs.GetInt("musicstate"));
    }

    [Fact]
    public void Lock_icons_follow_the_saved_unlock()
    {
        // With unlocklevel 3 the first two lock icons are hidden and the third is shown, so a
        // saved value n leaves the first n-1 levels open.
        PlayerPrefs.SetInt("unlocklevel", 3);
        Do("click Managers MainMenuFunction", "frames 1");
        Assert.False(Gui.LevelLocked[0].activeSelf);
        Assert.False(Gui.LevelLocked[1].activeSelf);
        Assert.True(Gui.LevelLocked[2].activeSelf);
    }

    [Fact]
    public void SetLevel_places_the_truck_and_keeps_only_that_levels_points()
    {
        // SetLevel takes a 1-based number: 3 selects index 2 of startPoints, FountPoints,
        // endPoints and ContentsForLevels, and LevelState.Level3.
        Do("click Managers LevelMode", "click Managers SetLevel 3");
        Assert.Equal(Levels.startPoints[2].transform.position, Truck.position);
        Assert.Equal(Levels.FountPoints[2].transform.position, Levels.WaterFount.transform.position);
        Assert.True(Levels.endPoints[2].activeSelf);
        Assert.False(Levels.endPoints[0].activeSelf);
        Assert.True(Levels.ContentsForLevels[2].activeSelf);
        Assert.False(Levels.ContentsForLevels[3].activeSelf);
        // Level 3 starts with 140 seconds on the clock.
        Assert.Equal(140f, ScoringScript.ScoringInstance.SecondsRemainig);
        Assert.Equal(LevelManager.LevelState.Level3, Levels.levelState);
        Assert.True(Gui.PlayingModeMenu.activeSelf);
        Assert.False(Gui.levelMenu1.activeSelf);
    }

    [Fact]
    public void Driving_accelerates_turns_and_stops_at_a_wall()
    {
        // Full forward input for 50 frames, one second, reaches speed 4, so the truck gains 4 per
        // second; tilt 0.5 turns the heading to a positive angle.
        Do("click Managers SetLevel 1", "axis Vertical 1", "tilt 0.5", "frames 50");
        Assert.Equal(4f, Player.PlayerScript.speed, 3);
        Assert.True(Heading(Truck) > 1f);
        Assert.True(Truck.position.z > 1f);
        // Hitting a Wall sets the speed straight to 0.
        Do("hit Truck Wall");
        Assert.Equal(0f, Player.PlayerScript.speed);
    }

    [Fact]
    public void The_HUD_shows_speed_and_time_and_time_running_out_ends_the_game()
    {
        // 100 frames are two seconds: the HUD shows speed 8 (4 per second) and a countdown of 148,
        // which implies a 150-second start on level 1.
        Do("click Managers SetLevel 1", "axis Vertical 1", "frames 100");
        Assert.Equal("8", Gui.speedText.text);
        Assert.Equal("148", Gui.RemainingTimeText.text);
        // 0.03 seconds run out within two 0.02-second frames, reaching game over on time without
        // waiting out the countdown.
        ScoringScript.ScoringInstance.SecondsRemainig = 0.03f;
        Do("frames 2");
        Assert.True(Gui.GameOverTime.activeInHierarchy);
        Assert.False(Gui.PlayingModeMenu.activeSelf);
        // Splitting on the word counts its occurrences: two means one interstitial request at load
        // and one at game over.
        Assert.Equal(2, Output.Split("interstitial").Length - 1);
        Assert.Equal(0f, Player.PlayerScript.speed, 1);
    }

    [Fact]
    public void The_arrow_points_at_the_levels_end_point()
    {
        Do("click Managers SetLevel 2", "frames 1");
        // Atan2(x, z) in degrees is the yaw measured from +z toward +x; the arrow's heading must
        // match it to 3 decimals.
        Vector3 aim = Levels.endPoints[1].transform.position - Truck.position;
        Assert.Equal((float)(System.Math.Atan2(aim.x, aim.z) * 180 / System.Math.PI), Heading(guidingArrow.Instance.Arrow.transform), 3);
    }

    [Fact]
    public void Staying_at_the_water_point_fills_the_tank()
    {
        // 50 stays of the truck's trigger in the water point give 10, so each stay adds 0.2 water.
        Do("click Managers SetLevel 1", "stay WaterPoint BusTrigger 50");
        Assert.Equal(10f, Gui.WaterSlider.value, 3);
    }

    [Fact]
    public void Reaching_the_fire_shows_the_fountain_and_swaps_the_cameras()
    {
        ReachFire(1);
        Assert.True(Levels.WaterFount.activeSelf);
        Assert.True(Gui.FountainFollowingCamers.activeSelf);
        Assert.False(Gui.CarFollowingCamera.activeSelf);
        Assert.True(Gui.FountainControll);
    }

    [Fact]
    public void Spraying_drains_the_water_and_the_fire()
    {
        ReachFire(1);
        // Fire starts at 100, so 94 after 50 stays means 0.12 fire per stay on level 1; water
        // falls 0.08 per stay, and the completion text is already set while fire remains.
        Do("stay FireTrigger WaterCollider 50");
        Assert.Equal(96f, Gui.WaterSlider.value, 2);
        Assert.Equal(94f, Gui.FireSlider.value, 2);
        Assert.Equal("Level 1 Complete!", Gui.LevelCompleteTxt.text);
    }

    [Fact]
    public void Putting_the_fire_out_completes_the_level()
    {
        CompleteLevel1();
        // Finishing level 1 raises the saved unlock to 2, stops time with timeScale 0 and asks for
        // a Heyzap ad.
        Assert.Equal(2, PlayerPrefs.GetInt("unlocklevel"));
        Assert.True(Gui.LevelCompleteMenu.activeSelf);
        Assert.Equal(guiScript.MainState.LevelCompleteMenu, Gui.mainState);
        Assert.Contains("ad: Heyzap asked for", Output);
        Assert.Equal(0f, Time.timeScale);
        Assert.False(Gui.FountainControll);
    }

    [Fact]
    public void Next_level_moves_on_to_level_2()
    {
        CompleteLevel1();
        // Moving on resets the water to 0, hides the fountain and sets timeScale back to 1.
        Do("click Managers GoToNextLevel", "frames 1");
        Assert.Equal(LevelManager.LevelState.Level2, Levels.levelState);
        Assert.Equal(Levels.startPoints[1].transform.position, Truck.position);
        Assert.True(Levels.endPoints[1].activeSelf);
        Assert.False(Levels.WaterFount.activeSelf);
        Assert.Equal(0f, Gui.WaterSlider.value);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void Restart_returns_the_end_point_two_seconds_later()
    {
        CompleteLevel1();
        // 99 frames are 1.98 seconds, just short of the two-second delay before the end point and
        // its first child return; two more frames pass it.
        Do("click Managers RestartGame", "frames 99");
        Assert.False(Levels.endPoints[0].activeSelf);
        Do("frames 2");
        Assert.True(Levels.endPoints[0].activeSelf);
        Assert.True(Levels.endPoints[0].transform.GetChild(0).gameObject.activeSelf);
        Assert.Equal(Levels.startPoints[0].transform.position, Truck.position);
        Assert.Equal(guiScript.MainState.PlayingMenu, Gui.mainState);
    }

    [Fact]
    public void Pause_stops_time_and_resume_starts_it()
    {
        // Pausing drops speed to 0 even with forward input held and asks for a Unity Ads ad;
        // resuming lets the held input accelerate again.
        Do("click Managers SetLevel 1", "axis Vertical 1", "click Managers PauseInPlayingMood", "frames 10");
        Assert.Contains("ad: Unity Ads asked for", Output);
        Assert.True(Gui.PauseMenu.activeSelf);
        Assert.Equal(0f, Player.PlayerScript.speed);
        Do("click Managers PlayInPauseMode", "frames 10");
        Assert.True(Gui.PlayingModeMenu.activeSelf);
        Assert.True(Player.PlayerScript.speed > 0f);
        // During play Escape pauses, and a second Escape resumes with timeScale back to 1.
        Do("key Escape", "frames 1");
        Assert.Equal(guiScript.MainState.PauseMenu, Gui.mainState);
        Do("key Escape", "frames 1");
        Assert.Equal(guiScript.MainState.PlayingMenu, Gui.mainState);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void Main_menu_button_reloads_the_town()
    {
        // Keeping the old reference lets NotSame show that the main menu button brings a new
        // guiScript instance.
        guiScript before = Gui;
        Do("click Managers SetLevel 1", "click Managers PauseInPlayingMood", "click Managers MainMenuFunction", "frames 1");
        Assert.NotSame(before, Gui);
        Assert.True(Gui.MainMenu.activeSelf);
        Assert.Equal(guiScript.MainState.MainMenu, Gui.mainState);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void More_apps_opens_a_link_and_share_opens_the_share_sheet()
    {
        Do("click Managers MoreApps", "click Managers share");
        Assert.Contains("Application.OpenURL: https://", Output);
        Assert.Contains("share: ", Output);
    }

    [Fact]
    public void Cross_promotion_icon_opens_its_link_moves_on_and_hides()
    {
        // A tap at screen point (700, 80) opens the app1 link and moves the saved counter to 2;
        // after Hide, the same tap opens no app2 link.
        Do("tap 700 80", "frames 1");
        Assert.Contains("OpenURL: https://example.org/app1", Output);
        Assert.Equal(2, PlayerPrefs.GetInt("crossmarketNum"));
        Do("click CrossMarket Hide", "tap 700 80", "frames 1");
        Assert.DoesNotContain("app2", Output);
    }
}
