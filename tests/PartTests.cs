/*
 * Checks single parts of the shared level layout: the plate and door, the glass, the trail, the
 * particles and the two tips. Each test moves the ball with typed keys or runs bare frames with
 * Engine.Run(0) and samples state between them. Distances come from Program's Level layout and the
 * speed of 4 the arrows give.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PartTests : Game
{
    // The plate's colours over the next frames.
    static HashSet<Color> PlateColours(int frames = 50)
    {
        var seen = new HashSet<Color>();
        for (int i = 0; i < frames; i++)
        {
            // Each sample follows one frame; the set keeps which colours appeared, not their order
            // or count.
            Engine.Run(0);
            seen.Add(Get<Renderer>("Plate").material.color);
        }
        return seen;
    }

    [Fact]
    public void PlateOpensTheDoorWhilePressedAndBlinksAgainWhenLeft()
    {
        Open("Level 0");
        var door = GameObject.Find("Door");
        var grey = new Color(0.5f, 0.5f, 0.5f);
        Assert.Equal(new HashSet<Color> { grey, Color.yellow }, PlateColours());
        // After about 1.04 s at 4 the ball is past x 4, within 1 of the plate's x 5, so it
        // overlaps the trigger.
        Type("RightArrow 0.1", "wait 0.94");
        Assert.False(door.GetComponent<MeshRenderer>().enabled);
        Assert.False(door.GetComponent<BoxCollider>().enabled);
        Assert.Equal(new HashSet<Color> { Get<open_door>("Plate").pushed_color }, PlateColours(20));
        Assert.Equal(1, Printed("Sound: door"));
        // Back at -4 for 0.6 s the ball returns 2.4, to about x 1.8, off the plate.
        Type("LeftArrow", "wait 0.6");
        Assert.True(door.GetComponent<MeshRenderer>().enabled);
        Assert.True(door.GetComponent<BoxCollider>().enabled);
        Assert.Equal(new HashSet<Color> { grey, Color.yellow }, PlateColours());
    }

    [Fact]
    public void FastBallBreaksTheGlassAndASlowOneDoesNot()
    {
        Open("Level 0");
        Type("Space", "wait 1.2");
        Assert.Null(GameObject.Find("Glass"));
        Assert.Equal(1, Printed("Sound: glass at (0, 5, -10)"));
        Open("Level 0");
        // Lowered to y 5, the glass is met sooner and more slowly; the glass count stays 1 because
        // Printed counts the first run too.
        GameObject.Find("Glass").transform.position = new Vector3(0, 5, 0);
        Type("Space", "wait 1.2");
        Assert.NotNull(GameObject.Find("Glass"));
        Assert.Equal(1, Printed("Sound: glass"));
    }

    [Fact]
    public void TrailShowsOnlyWhileFasterThan12FromTheBallsColourToYellow()
    {
        Open("Level 0");
        var trail = Get<TrailRenderer>("Player");
        Type("Space");
        int shown = 0;
        for (int i = 0; i < 100; i++)
        {
            Engine.Run(0);
            // Compared every frame, so the trail's state must match the speed crossing 12 in that
            // same frame.
            Assert.Equal(Get<get_velocity>("Player").velocity_actual > 12, trail.enabled);
            shown += trail.enabled ? 1 : 0;
        }
        Assert.True(shown > 0);
        Assert.Equal(Get<player_input>("Player").off_color, trail.colorGradient.colorKeys[0].color);
        Assert.Equal(Color.yellow, trail.colorGradient.colorKeys[1].color);
    }

    [Fact]
    public void ParticlesFallSlowlyAndFollowGravityInColour()
    {
        Open("Level 0");
        var colour = Get<ParticleSystemRenderer>("Particles").material;
        var own = colour.color;
        Assert.Equal(0.2f, Get<ParticleSystem>("Particles").main.gravityModifierMultiplier);
        Type("Space");
        Assert.Equal(Get<flip_material>("Particles").off_color, colour.color);
        Type("Space");
        Assert.Equal(own, colour.color);
    }

    [Fact]
    public void JumpTipWaitsForSpaceAfterTwoSecondsAndRestartTipShowsOnce()
    {
        Open("Level 0");
        Type("Space", "wait 2");
        Assert.NotNull(GameObject.Find("Jump Tip"));
        Type("Space");
        Assert.Null(GameObject.Find("Jump Tip"));
        var tip = Get<Text>("Restart Tip");
        // The restart tip appears between 0.9 and 1.1 s after LeftArrow, is gone 5 s later and
        // does not come back.
        Type("LeftArrow", "wait 0.9");
        Assert.False(tip.enabled);
        Type("wait 0.2");
        Assert.True(tip.enabled);
        Type("wait 5");
        Assert.False(tip.enabled);
        Type("wait 1");
        Assert.False(tip.enabled);
    }
}
