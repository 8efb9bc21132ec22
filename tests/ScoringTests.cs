/*
 * Throws tagged objects into goals and targets and checks which tags score, by how much, what each
 * script shows and which level it loads. Scores live in static fields, so each test reads them
 * straight from the script classes.
 */
using UnityEngine;
using Xunit;

public class ScoringTests : SceneTest
{
    [Fact]
    public void ScoreCountsTaggedEntriesAndDestroysThem()
    {
        var goal = Thing("goal", Vector3.zero, trigger: true);
        goal.AddComponent<score>();
        // Ball adds 1 and shows heads, enemy adds 100, block 200; each counted entry is destroyed.
        foreach (var (tag, am, text) in new[] { ("ball", 1, "Heads: 1"), ("enemy", 101, "Score: 101"), ("block", 301, "Score: 301") })
        {
            var entering = Throw(tag, goal);
            Assert.Equal(am, score.am);
            Assert.Equal(text, score.scoreText);
            Assert.False(entering);
        }
        Assert.True(Throw("wolf", goal));
        Assert.Equal(301, score.am);
        // A wolf is not counted and survives; the GUI draws only the bare number.
        Assert.Equal(new[] { "301" }, Host.gui);
    }

    [Fact]
    public void ScoreballScoresABallHitOnly()
    {
        var target = Thing("target", Vector3.zero);
        target.AddComponent<scoreball>();
        Throw("crate", target);
        Assert.True(target);
        Assert.Equal(0, score.am);
        Throw("ball", target);
        Assert.False(target);
        // A crate leaves the target standing; a ball destroys it and adds 100 to the shared
        // score.am.
        Assert.Equal(100, score.am);
        Assert.Equal("Score: 100", scoreball.scoreText);
        Assert.Equal(1, scoreball.hits);
    }

    [Fact]
    public void ScorerreScoresBallCarAndWolfAndLoadsLevelOneAt10000()
    {
        var goal = Thing("goal", Vector3.zero, trigger: true);
        goal.AddComponent<scorerre>().SFXGoal = new AudioClip { name = "goal" };
        foreach (var (tag, total) in new[] { ("ball", 100), ("cartagged", 200), ("wolf", 205) })
        {
            Assert.False(Throw(tag, goal));
            Assert.Equal(total, scorerre.score);
        }
        Assert.True(Throw("crate", goal));
        Assert.Equal(205, scorerre.score);
        // Three scoring entries log the goal clip exactly once.
        Assert.Single(Host.log, "Played clip goal");
        Assert.Equal(new[] { "Score: 205" }, Host.gui);
        scorerre.score = 10000;
        Host.Step(0.02f);
        Assert.Equal(1, Host.level);
        // Clearing the level lets the next assert see a fresh load.
        Host.level = null;
        goal = Thing("goal", Vector3.zero, trigger: true);
        goal.AddComponent<scorerre>();
        scorerre.score = 9900;
        Throw("wolf", goal);
        Throw("ball", goal);
        // 9900 + 5 + 100 = 10005: crossing 10000 through entries, not only by setting the field,
        // loads level 1.
        Assert.Equal(10005, scorerre.score);
        Assert.Equal(1, Host.level);
    }

    [Fact]
    public void Button2ScoresBallAndCarAndLoadsLevels()
    {
        var goal = Thing("goal", Vector3.zero, trigger: true);
        goal.AddComponent<button2>().SFXGoal = new AudioClip { name = "goal" };
        Throw("ball", goal);
        Assert.Equal(100, score.am);
        Assert.Contains("Played clip goal", Host.log);
        Throw("cartagged", goal);
        Assert.Equal(200, score.am);
        Assert.Equal(new[] { "200", "Next Level" }, Host.gui);
        // The Next Level button lies under GUI point (275, 350); clicking it loads level3.
        Click(275, 350);
        Assert.Equal("level3", Host.level);
        new GameObject("goal").AddComponent<button2>();
        score.am = 10000;
        Host.Step(0.02f);
        Assert.Equal("level2", Host.level);
        Host.level = null;
        new GameObject("goal").AddComponent<button2>();
        score.am = 10001;
        Host.Step(0.02f);
        // 10001 also loads level2, so any score from 10000 up triggers it, even on a bare button2
        // with no collider.
        Assert.Equal("level2", Host.level);
    }

    [Fact]
    public void GoalscoreCountsAtOnceAndLoadsASecondLater()
    {
        var goal = Thing("goal", Vector3.zero, trigger: true);
        goal.AddComponent<goalscore>().skin = new GUISkin();
        Throw("crate", goal);
        Assert.Equal(1, goalscore.points);
        Assert.Equal(new[] { "Goals 1" }, Host.gui);
        // Even a crate counts as a goal, while the level load waits.
        Assert.Null(Host.level);
        Host.Run(1);
        Assert.Equal("WellDoneScene", Host.level);
    }
}
