using UnityEngine;
using Xunit;

public class ScoringTests : SceneTest
{
    [Fact]
    public void ScoreCountsTaggedEntriesAndDestroysThem()
    {
        var goal = Thing("goal", Vector3.zero, trigger: true);
        goal.AddComponent<score>();
        foreach (var (tag, am, text) in new[] { ("ball", 1, "Heads: 1"), ("enemy", 101, "Score: 101"), ("block", 301, "Score: 301") })
        {
            var entering = Throw(tag, goal);
            Assert.Equal(am, score.am);
            Assert.Equal(text, score.scoreText);
            Assert.False(entering);
        }
        Assert.True(Throw("wolf", goal));
        Assert.Equal(301, score.am);
        Assert.Equal(new[] { "301" }, Host.gui);
    }
}
