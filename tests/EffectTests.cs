/*
 * Checks four effect scripts in small scenes: the lamp's distance cut-off, looping animation,
 * sound on a hit, and a box that spawns and logs by the tag of whatever hits it.
 */
using UnityEngine;
using Xunit;

public class EffectTests : SceneTest
{
    [Fact]
    public void LightswitchLightsWithin291Units()
    {
        var lamp = new GameObject("lamp");
        var bulb = lamp.AddComponent<Light>();
        bulb.enabled = false;
        var box = new GameObject("box").transform;
        // At 291 units the lamp must light and at 292 it must go dark, so the cut-off lies between
        // them; each check needs a Step to run Update.
        box.position = new Vector3(291, 0, 0);
        lamp.AddComponent<lightswitch>().box = box;
        Host.Step(0.02f);
        Assert.True(bulb.enabled);
        box.position = new Vector3(292, 0, 0);
        Host.Step(0.02f);
        Assert.False(bulb.enabled);
    }

    [Fact]
    public void LoopanimLoopsTheAnimation()
    {
        var flag = new GameObject("flag");
        var wave = flag.AddComponent<Animation>();
        flag.AddComponent<loopanim>();
        Host.Step(0.02f);
        Assert.Equal(WrapMode.Loop, wave.wrapMode);
    }

    [Fact]
    public void SoundoncollisionPlaysOnAHit()
    {
        var post = Thing("post", Vector3.zero);
        var sound = post.AddComponent<AudioSource>();
        post.AddComponent<soundoncollision>();
        Throw("crate", post);
        Assert.True(sound.isPlaying);
    }

    [Fact]
    public void HittheboxSpawnsOnStartAndOnTheCrowd()
    {
        var box = Thing("box", new Vector3(20, 0, 0));
        var hitter = box.AddComponent<hitthebox>();
        var point = box.AddComponent<Point>();
        hitter.thePrefab = Prefab("confetti");
        Host.Step(0.02f);
        // Start alone makes one clone, at the box's position (20, 0, 0).
        Assert.Equal(new Vector3(20, 0, 0), Assert.Single(Spy.made).transform.position);
        Throw("crate", box);
        Assert.Empty(Host.log);
        // A goal hit logs but makes nothing; only the crowd hit adds a second clone and points
        // other at the box's Point.
        Throw("goal", box);
        Assert.Equal(new[] { "Hit the goal" }, Host.log);
        Assert.Single(Spy.made);
        Throw("crowd", box);
        Assert.Contains("Hit the crowd", Host.log);
        Assert.Same(point, hitter.other);
        Assert.Equal(2, Spy.made.Count);
    }
}
