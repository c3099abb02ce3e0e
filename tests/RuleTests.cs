/*
 * Each fact pins one branch the jobs rest on: the saved unlock rising but not falling, completion
 * waiting for the fire to reach zero, per-level fire limits, which collider fills or sprays,
 * Escape routing between menus, music on resume, timers that halt outside play, the speed rules
 * and the cross-promotion counter wrapping. Timing follows the same 0.02 seconds per frame.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules and branches the jobs rest on.</summary>
public class RuleTests : GameTest
{
    [Fact]
    public void The_unlock_is_only_raised_never_lowered()
    {
        // Completing level 1 would set the unlock to 2, but the saved 5 stays, so icons 0 to 3 are
        // open and icon 4 is locked.
        PlayerPrefs.SetInt("unlocklevel", 5);
        CompleteLevel1();
        Assert.Equal(5, PlayerPrefs.GetInt("unlocklevel"));
        Assert.False(Gui.LevelLocked[3].activeSelf);
        Assert.True(Gui.LevelLocked[4].activeSelf);
    }

    [Fact]
    public void LevelComplete_does_nothing_while_the_fire_is_above_zero()
    {
        ReachFire(1);
        // 0.01 is still above zero, so five frames pass without completion.
        Gui.FireSlider.value = 0.01f;
        Do("frames 5");
        Assert.Equal(guiScript.MainState.PlayingMenu, Gui.mainState);
        Assert.False(Gui.LevelCompleteMenu.activeSelf);
    }

    [Fact]
    public void From_level_3_the_fire_is_forced_out_after_20_seconds_not_10()
    {
        ReachFire(3);
        // Level 3 drains 0.06 fire per stay, so 510 stays (10.2 seconds) leave 69.4 with no
        // completion, showing the 10-second cut-off does not apply; 500 more stays pass 20 seconds
        // and force completion.
        Do("stay FireTrigger WaterCollider 510");
        Assert.Equal(100f - 0.06f * 510, Gui.FireSlider.value, 2);
        Assert.False(Gui.LevelCompleteMenu.activeSelf);
        Do("stay FireTrigger WaterCollider 500");
        Assert.Equal("Level 3 Complete!", Gui.LevelCompleteTxt.text);
        Assert.True(Gui.LevelCompleteMenu.activeSelf);
    }

    [Fact]
    public void Running_out_of_water_opens_the_water_game_over_menu()
    {
        // Five stays give only 1 water, so within 20 frames at the fire the tank runs dry and the
        // water game-over menu opens instead of the time one.
        Do("click Managers SetLevel 1", "stay WaterPoint BusTrigger 5", "enter EndPoint1 BusTrigger", "frames 20");
        Assert.True(Gui.GameOverWater.activeInHierarchy);
        Assert.False(Gui.GameOverTime.activeSelf);
        Assert.False(Levels.WaterFount.activeSelf);
        Assert.False(Gui.FountainControll);
        Assert.Equal(guiScript.MainState.GameOverMenu, Gui.mainState);
    }

    [Fact]
    public void Only_the_truck_fills_the_tank_and_only_the_water_puts_out_the_fire()
    {
        // Swapping the colliders, spray in the water point and truck in the fire trigger, changes
        // neither slider and leaves TimingForWater at 0.
        Do("click Managers SetLevel 1", "stay WaterPoint WaterCollider 10", "stay FireTrigger BusTrigger 10");
        Assert.Equal(0f, Gui.WaterSlider.value);
        Assert.Equal(100f, Gui.FireSlider.value);
        Assert.Equal(0f, Gui.TimingForWater);
    }

    [Fact]
    public void Level_complete_doubles_the_water_left()
    {
        // 250 stays fill 50 water; TimingForWater at 11 is past level 1's 10-second limit, so one
        // spray stay drains 0.08 and ends the level, doubling the 49.92 left to 99.84.
        Do("click Managers SetLevel 1", "stay WaterPoint BusTrigger 250", "enter EndPoint1 BusTrigger");
        Gui.TimingForWater = 11f;
        Do("stay FireTrigger WaterCollider 1");
        Assert.Equal((50f - 0.08f) * 2, Gui.WaterSlider.value, 2);
    }

    [Fact]
    public void Only_level_18_shows_the_next_button_on_reaching_the_fire()
    {
        Do("click Managers SetLevel 17");
        // Hiding the button first lets the test see that reaching level 17's fire leaves it hidden
        // while level 18 turns it on.
        Gui.nextBtnHideInLevelCmplt.SetActive(false);
        Do("enter EndPoint17 BusTrigger");
        Assert.False(Gui.nextBtnHideInLevelCmplt.activeSelf);
        Do("click Managers SetLevel 18", "enter EndPoint18 BusTrigger");
        Assert.True(Gui.nextBtnHideInLevelCmplt.activeSelf);
    }

    [Fact]
    public void The_settings_menu_returns_to_pause_or_to_the_main_menu()
    {
        // Settings opened from the main menu return there on Escape; opened from pause, both the
        // exit button and Escape return to pause, also when pause was reached by Escape.
        Do("click Managers ControlSettingFun", "key Escape", "frames 1");
        Assert.True(Gui.MainMenu.activeSelf);
        Assert.Equal(guiScript.MainState.MainMenu, Gui.mainState);
        Do("click Managers SetLevel 1", "click Managers PauseInPlayingMood", "click Managers ControlSettingFun");
        Do("click Managers ControlSettingExitFun");
        Assert.Equal(guiScript.MainState.PauseMenu, Gui.mainState);
        Assert.False(Gui.ControlSettingMenu.activeSelf);
        Do("click Managers ControlSettingFun", "key Escape", "frames 1");
        Assert.Equal(guiScript.MainState.PauseMenu, Gui.mainState);
        Assert.False(Gui.MainMenu.activeSelf);
        Do("click Managers PlayInPauseMode", "key Escape", "frames 1", "click Managers ControlSettingFun", "click Managers ControlSettingExitFun");
        Assert.Equal(guiScript.MainState.PauseMenu, Gui.mainState);
        Assert.False(Gui.MainMenu.activeSelf);
    }

    [Fact]
    public void Escape_goes_back_from_each_main_menu_page()
    {
        foreach (string open in new[] { "LevelMode", "HowToPlayShowFun" })
        {
            Do("click Managers " + open, "key Escape", "frames 1");
            Assert.Equal(guiScript.MainState.MainMenu, Gui.mainState);
            Assert.True(Gui.MainMenu.activeSelf);
        }
        Assert.False(Gui.levelMenu1.activeSelf);
        Assert.False(Gui.HowToPlayMenu.activeSelf);
        // On the main menu the first Escape opens the quit menu and the second closes it.
        Do("key Escape", "frames 1", "key Escape", "frames 1");
        Assert.False(Gui.QuitMenu.activeSelf);
        Assert.True(Gui.MainMenu.activeSelf);
    }

    [Fact]
    public void Music_muted_on_pause_comes_back_on_resume_only_when_musicstate_was_saved_on()
    {
        // Without musicstate set, the music stays muted after resume; once it is 0, the unmuted
        // value in the sound test, resuming unmutes it.
        Do("click Managers SetLevel 1", "click Managers PauseInPlayingMood", "click Managers PlayInPauseMode");
        Assert.True(soundScript.SoundInstance.gameAudio[0].mute);
        PlayerPrefs.SetInt("musicstate", 0);
        Do("click Managers PauseInPlayingMood", "click Managers PlayInPauseMode");
        Assert.False(soundScript.SoundInstance.gameAudio[0].mute);
    }

    [Fact]
    public void The_countdown_stops_outside_play()
    {
        // 50 frames of play take one second off 150; the Escape pause stops the clock for the next
        // 50, giving 149, and after completion the value holds.
        Do("click Managers SetLevel 1", "frames 50", "key Escape", "frames 50");
        Assert.Equal(149f, ScoringScript.ScoringInstance.SecondsRemainig, 3);
        CompleteLevel1();
        float left = ScoringScript.ScoringInstance.SecondsRemainig;
        Do("frames 50");
        Assert.Equal(left, ScoringScript.ScoringInstance.SecondsRemainig);
    }

    [Fact]
    public void Reverse_brakes_first_then_backs_up_to_min_speed()
    {
        // From speed 4, ten frames of reverse input remove 1.6, braking at 8 per second, and 200
        // more frames reach minSpeed.
        Do("click Managers SetLevel 1", "axis Vertical 1", "frames 50", "axis Vertical -1", "frames 10");
        Assert.Equal(2.4f, Player.PlayerScript.speed, 3);
        Do("frames 200");
        Assert.Equal(Player.PlayerScript.minSpeed, Player.PlayerScript.speed);
        Do("axis Vertical 0", "click Managers KeyDownBrake", "frames 10");
        Assert.Equal(-5f + 3f + 0.4f, Player.PlayerScript.speed, 3);
    }

    [Fact]
    public void Friction_slows_the_truck_and_stops_it_below_1()
    {
        // Released at 4 after one second, friction takes 2 per second, leaving 3 after 25 frames;
        // the next 51 frames bring it below 1, where it drops to 0.
        Do("click Managers SetLevel 1", "click Managers KeyDownEventSpeed", "frames 50", "click Managers KeyUpEventSpeed", "frames 25");
        Assert.Equal(3f, Player.PlayerScript.speed, 3);
        Do("frames 51");
        Assert.Equal(0f, Player.PlayerScript.speed);
    }

    [Fact]
    public void Only_a_wall_stops_the_truck()
    {
        // A hit on the fountain leaves the speed at 4, unlike a wall.
        Do("click Managers SetLevel 1", "axis Vertical 1", "frames 50", "hit Truck Fountain");
        Assert.Equal(4f, Player.PlayerScript.speed, 3);
    }

    [Fact]
    public void Restarts_end_point_waits_while_paused()
    {
        CompleteLevel1();
        // The two-second delay counts only unpaused frames: 50 before pausing plus 51 after
        // resuming pass 100, while the 200 paused frames add nothing.
        Do("click Managers RestartGame", "frames 50", "click Managers PauseInPlayingMood", "frames 200");
        Assert.False(Levels.endPoints[0].activeSelf);
        Do("click Managers PlayInPauseMode", "frames 51");
        Assert.True(Levels.endPoints[0].activeSelf);
    }

    [Fact]
    public void Restart_brings_back_the_levels_own_contents()
    {
        // Level1Contents is replaced with null entries, so restarting level 2 has to restore
        // ContentsForLevels[1] and log no error to pass.
        Gui.Level1Contents = new GameObject[4];
        Do("click Managers LevelMode", "click Managers SetLevel 2", "key Escape", "frames 1");
        Levels.ContentsForLevels[1].transform.GetChild(2).gameObject.SetActive(false);
        Do("click Managers RestartGame");
        Assert.DoesNotContain("error", Output);
        Assert.True(Levels.ContentsForLevels[1].transform.GetChild(2).gameObject.activeSelf);
        Assert.True(ScoringScript.ScoringInstance.enabled);
    }

    [Fact]
    public void Cross_promotion_counter_wraps_round_the_apps()
    {
        // Starting from 5, the tap opens the app3 link and the counter wraps to 1.
        PlayerPrefs.SetInt("crossmarketNum", 5);
        Do("click Managers MainMenuFunction", "frames 1", "tap 700 80", "frames 1");
        Assert.Contains("OpenURL: https://example.org/app3", Output);
        Assert.Equal(1, PlayerPrefs.GetInt("crossmarketNum"));
    }
}
