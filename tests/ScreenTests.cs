/*
 * Walks the menu scenes by key (start, menu, level select and end), checking the scene each key
 * leads to and Engine.quit after Q. Menu state sits in statics the Game base resets, so unlocks
 * and records set here persist across the Opens within one test.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScreenTests : Game
{
    [Fact]
    public void StartHidesTheCursorPlaysTheMusicOnceAndSpaceOpensLevel0()
    {
        Open("Start");
        Assert.False(Cursor.visible);
        Type("Space");
        Assert.Equal("Level 0", Scene);
        // Escape, Alpha0 and Escape revisit scenes; the music object and its sound must stay
        // single.
        Type("Escape", "Alpha0", "Escape");
        Assert.Single(Object.FindObjectsOfType<main_music>());
        Assert.Equal(1, Printed("Sound: music"));
    }

    [Fact]
    public void MenuUnlocksTheNextLevelOnceAndItsKeysLead()
    {
        Open("Menu");
        // Opening the menu twice still unlocks Level 1 only once.
        Open("Menu");
        Assert.Equal(new[] { "Level 0", "Level 1" }, menu_script.levels);
        Type("R");
        Assert.Equal("Level 0", Scene);
        Open("Menu");
        Type("Space");
        Assert.Equal("Level 1", Scene);
        Open("Menu");
        Type("S");
        Assert.Equal("Level Select", Scene);
        Open("Menu");
        Type("Q");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void LevelSelectListsRecordsAndLoadsOnlyUnlockedLevels()
    {
        menu_script.levels.Add("Level 1");
        record_timer.level_records["Level 0"] = 45;
        record_timer.level_records["Level 1"] = -1;
        Open("Level Select");
        Assert.EndsWith("\n\nLevel 0 (Record Time: 45s)\nLevel 1\n", Get<Text>("Level Select").text);
        // Level 2 is not unlocked, so the scene stays.
        Type("Alpha2");
        Assert.Equal("Level Select", Scene);
        Type("Alpha1");
        Assert.Equal("Level 1", Scene);
        Open("Level Select");
        Type("Q");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void EndReplaysLevel6OrLeads()
    {
        Open("End");
        Type("R");
        Assert.Equal("Level 6", Scene);
        Open("End");
        Type("S");
        Assert.Equal("Level Select", Scene);
        Open("End");
        Type("Q");
        Assert.True(Engine.quit);
    }
}
