/*
 * Plays levels built by Program's shared layout with typed keys and waits, then checks what the
 * game scripts leave in physics, renderers, texts and the active scene. The waits follow from that
 * layout and the speed of 4 the arrows set: the goal is reached in about 2.75 s and the spike in
 * about 7.25 s. Sound counts come from Printed, which counts every line printed since the test
 * began.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Game
{
    [Fact]
    public void SpaceFlipsGravityAndColourArrowsSetASpeedThatStays()
    {
        Open("Level 0");
        var ball = GameObject.Find("Player");
        Type("Space");
        Assert.Equal(14, Physics.gravity.y);
        Assert.Equal(ball.GetComponent<player_input>().off_color, ball.GetComponent<Renderer>().material.color);
        Type("Space");
        Assert.Equal(-14, Physics.gravity.y);
        Assert.Equal(new Color(1, 1, 1), ball.GetComponent<Renderer>().material.color);
        // The 4 set while the key is held stays after release; the physics step has no friction to
        // slow it.
        Type("RightArrow 0.5");
        Assert.Equal(4, ball.GetComponent<Rigidbody>().velocity.x);
        Type("LeftArrow");
        Assert.Equal(-4, ball.GetComponent<Rigidbody>().velocity.x);
        Type("Escape");
        Assert.Equal("Level Select", Scene);
    }

    [Fact]
    public void SpikeFreezesHissesShrinksAndReloadsTheLevel()
    {
        Open("Level 0");
        var ball = GameObject.Find("Player");
        // 29 units at 4 per second take about 7.25 s, so by 7.5 s the ball has hit the spike.
        Type("LeftArrow", "wait 7.5");
        Assert.False(ball.GetComponent<player_input>().enabled);
        Assert.True(ball.GetComponent<Rigidbody>().isKinematic);
        Assert.False(ball.GetComponent<Rigidbody>().useGravity);
        Assert.Equal(1, Printed("Sound: hiss"));
        float scale = ball.transform.localScale.x;
        Type("wait 0.98");
        // Ten steps of 0.9 in 0.98 s leave about 0.349 of the size the ball had when frozen.
        Assert.Equal(scale * System.MathF.Pow(0.9f, 10), ball.transform.localScale.x, 0.001f);
        Type("wait 1.5");
        Assert.Equal("Level 0", Scene);
        Assert.NotSame(ball, GameObject.Find("Player"));
        Assert.Equal("Time: 60s", Get<Text>("Timer").text);
    }

    [Fact]
    public void TwoDeathSourcesGiveOneSequence()
    {
        Open("Level 0");
        Type("R");
        on_death.death_event.Invoke();
        Type("wait 1");
        Assert.Equal(1, Printed("Sound: hiss"));
        // 0.3 to 0.35 is the scale after about one second of a single shrinking, near 0.9 to the
        // tenth power.
        Assert.InRange(GameObject.Find("Player").transform.localScale.x, 0.3f, 0.35f);
    }

    [Fact]
    public void DeathReloadsALevelReachedByFinishingTheOneBefore()
    {
        Open("Level 0");
        // RightArrow 3 finishes Level 0 and Space in the menu opens Level 1; R there starts the
        // death that must reload Level 1.
        Type("RightArrow 3", "Space", "R", "wait 2.5");
        Assert.Equal("Level 1", Scene);
        Assert.Equal(1f, GameObject.Find("Player").transform.localScale.x);
        Assert.True(Get<player_input>("Player").enabled);
    }

    [Fact]
    public void CountdownFlashesFromTenAndKillsAtZero()
    {
        Open("Level 0");
        var text = Get<Text>("Timer");
        Type("wait 1");
        Assert.Equal("Time: 59s", text.text);
        Type("wait 49");
        Assert.Equal("Time: 10s", text.text);
        Assert.Equal(Color.red, text.color);
        Type("wait 0.5");
        Assert.Equal(new Color(1, 1, 1), text.color);
        Type("wait 9.5");
        Assert.Equal(1, Printed("Sound: hiss"));
        Type("wait 2.5");
        Assert.Equal("Time: 60s", Get<Text>("Timer").text);
    }

    [Theory]
    [InlineData(-1, 57)]
    [InlineData(50, 57)]
    [InlineData(58, 58)]
    public void GoalKeepsTheBetterRecordAndLeadsToMenu(int stored, int kept)
    {
        // 57 is the countdown left after about 3 s of 60; it replaces no record (-1) or a lower
        // 50, while a stored 58 stays.
        record_timer.level_records["Level 0"] = stored;
        Open("Level 0");
        Type("RightArrow 3");
        Assert.Equal("Menu", Scene);
        Assert.Equal(kept, record_timer.level_records["Level 0"]);
    }

    [Fact]
    public void FinishingLevel6LeadsToEnd()
    {
        Open("Level 6");
        Type("RightArrow 3");
        Assert.Equal("End", Scene);
    }

    [Fact]
    public void BestTimeShowsOnTheNextVisit()
    {
        Open("Level 0");
        Assert.Equal(-1, record_timer.level_records["Level 0"]);
        Type("RightArrow 3", "R");
        // The 57 stored on finishing shows as 3, the 60 of max_time less it.
        Assert.Equal("Best Time: 3", Get<Text>("Best Time").text);
    }
}
