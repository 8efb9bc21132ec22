/*
 * Checks life's loss to the frame, its bonus and its level change at zero, spawntime's respawn of
 * the Player alone, and gameover's 90-second countdown.
 */
using UnityEngine;
using Xunit;

public class LivesTests : SceneTest
{
    [Fact]
    public void LifeLosesToTheFrameGainsABonusAndEndsAtZero()
    {
        var frame = Thing("frame", Vector3.zero, trigger: true);
        frame.AddComponent<life>();
        // The thrown object tests false and lives drops to 4; a bonus brings it back to 5.
        Assert.False(Throw("gameframe", frame));
        Assert.Equal(4, life.lives);
        Assert.False(Throw("bonus", frame));
        Assert.Equal(5, life.lives);
        Assert.Equal(new[] { "5" }, Host.gui);
        life.lives = 0;
        // One Step with no lives sets the level to gameover, which Host loads at the end of that
        // Step.
        Host.Step(0.02f);
        Assert.Equal("gameover", Host.level);
    }

    [Fact]
    public void SpawntimeRespawnsOnlyThePlayer()
    {
        var spawn = new GameObject("spawn");
        spawn.transform.position = new Vector3(100, 0, 0);
        var pit = Thing("pit", Vector3.zero, trigger: true);
        var respawn = pit.AddComponent<spawntime>();
        respawn.spawn = spawn.transform;
        respawn.SFXGoal = new AudioClip { name = "fall" };
        Assert.Equal(0, Throw("crate", pit).transform.position.x);
        Assert.Equal(5, life.lives);
        Assert.Equal(100, Throw("Player", pit).transform.position.x);
        Assert.Equal(4, life.lives);
        Assert.Contains("Played clip fall", Host.log);
    }

    [Fact]
    public void GameoverCountsDownNinetySeconds()
    {
        // Time is at 5 before the clock exists, so a countdown read straight from Time.time would
        // show 01:25, not 01:30.
        Host.Step(5);
        var clock = new GameObject("clock");
        var text = clock.AddComponent<GUIText>();
        clock.AddComponent<gameover>().countDown = 90;
        Host.Step(0);
        Assert.Equal("01:30", text.text);
        // Run(29.5f) is 1475 frames, leaving 60.5 of the 90 seconds; the next 60.5 reach the end.
        Host.Run(29.5f);
        Assert.Equal("01:00", text.text);
        Assert.Contains("One Minute Left", Host.log);
        Assert.DoesNotContain("Time is Over", Host.log);
        Host.Run(60.5f);
        Assert.Contains("Time is Over", Host.log);
        Assert.Equal("gameover", Host.level);
    }
}
