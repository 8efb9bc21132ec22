/*
 * Checks the keeper scripts: zones that play a save clip only for the ball, the randomiser's clip
 * by number, goalo4's timed opening of one of four keepers, and goals that open or close by hit
 * tag, roll or score. Static fields such as powerbar.randomnum, newshoot.randomnum and score.am
 * are set by hand to pick each case.
 */
using UnityEngine;
using Xunit;

public class KeeperTests : SceneTest
{
    [Fact]
    public void KeeperZonesPlayTheirSaveForTheBallOnly()
    {
        var goalie = new GameObject("goalie");
        var moves = goalie.AddComponent<Animation>();
        var left = Thing("left", new Vector3(-10, 0, 0), trigger: true);
        left.AddComponent<goalcontrollergkleft>().goalie = goalie;
        var leftLeft = Thing("leftleft", Vector3.zero, trigger: true);
        leftLeft.AddComponent<goalcontrolgkleftleft>().goalie = goalie;
        var rightRight = Thing("rightright", new Vector3(10, 0, 0), trigger: true);
        rightRight.AddComponent<goalcontrollergklrightright>().goalie = goalie;
        // Crates reach every zone yet start none of the three save clips, so each zone reacts only
        // to the ball tag.
        foreach (var zone in new[] { left, leftLeft, rightRight }) Throw("crate", zone);
        Assert.False(moves.IsPlaying("diveright") || moves.IsPlaying("rightfootstop") || moves.IsPlaying("leftfootstop"));

        Throw("ball", left);
        Assert.True(moves.IsPlaying("diveright"));
        Assert.Equal(2.5f, moves["diveright"].speed);
        // idlegg stays enabled beside the save clip, which the stub's Play alone cannot leave,
        // since it disables every other state.
        Assert.True(moves["idlegg"].enabled);
        Throw("ball", leftLeft);
        Assert.True(moves.IsPlaying("rightfootstop"));
        Assert.Equal(1.5f, moves["rightfootstop"].speed);
        Assert.True(moves["idlegg"].enabled);
        Throw("ball", rightRight);
        Assert.True(moves.IsPlaying("leftfootstop"));
    }

    [Fact]
    public void RandomiserPlaysLefttopnForTheBallThenItsNumbersClip()
    {
        var goalie = new GameObject("goalie");
        var moves = goalie.AddComponent<Animation>();
        var zone = Thing("zone", Vector3.zero, trigger: true);
        var picker = zone.AddComponent<randomiser>();
        picker.goalie = goalie;
        Throw("ball", zone);
        Assert.True(moves.IsPlaying("lefttopn"));
        // Each number is set before a crate hit, so the clip follows myNum rather than the ball
        // tag.
        foreach (var (number, clip) in new[] { (10, "jumprightn"), (20, "topleftn"), (30, "idlejumpn") })
        {
            picker.myNum = number;
            Throw("crate", zone);
            Assert.True(moves.IsPlaying(clip));
        }
    }

    [Fact]
    public void Goalo4OpensTheKeeperThatTheRollPicksForFiveSeconds()
    {
        var keepers = new[] { Thing("gk1", new Vector3(50, 0, 0)), Thing("gk2", new Vector3(60, 0, 0)), Thing("gk3", new Vector3(70, 0, 0)), Thing("gk4", new Vector3(80, 0, 0)) };
        var goal = Thing("goal", Vector3.zero, trigger: true);
        var picker = goal.AddComponent<goalo4>();
        (picker.gk1, picker.gk2, picker.gk3, picker.gk4) = (keepers[0], keepers[1], keepers[2], keepers[3]);
        // Rolls 30, 70 and 50 must open gk1, gk2 and gk3 in turn; no roll here picks gk4.
        foreach (var (roll, keeper) in new[] { (30, 0), (70, 1), (50, 2) })
        {
            powerbar.randomnum = roll;
            // The log is cleared each round, so the log check sees only this round's messages.
            Host.log.Clear();
            Throw("ball", goal);
            Assert.Same(keepers[keeper], Assert.Single(keepers, k => k.collider.isTrigger));
            Assert.DoesNotContain("hit the car man", Host.log);
            // Run(5) is 250 frames of 0.02 s; after it, every keeper is solid again and the
            // message has been logged.
            Host.Run(5);
            Assert.DoesNotContain(keepers, k => k.collider.isTrigger);
            Assert.Contains("hit the car man", Host.log);
        }
    }

    [Fact]
    public void DirectiongoalOpensOnTheFirstBallAndDisablesGoalo4()
    {
        var keeperGoal = new GameObject("goal");
        var picker = keeperGoal.AddComponent<goalo4>();
        var post = Thing("post", Vector3.zero);
        post.AddComponent<directiongoal>().hit = keeperGoal;
        // A crate leaves the post solid and goalo4 enabled; the ball opens the post and switches
        // off the goalo4 on keeperGoal, which has no collider.
        Throw("crate", post);
        Assert.False(post.collider.isTrigger);
        Assert.True(picker.enabled);
        Throw("ball", post);
        Assert.True(post.collider.isTrigger);
        Assert.False(picker.enabled);
    }

    [Fact]
    public void GoalcontrollerOpensOnRollOneAndClosesOnRollTwo()
    {
        var goal = Thing("goal", Vector3.zero);
        goal.AddComponent<goalcontroller>();
        Throw("ball", goal);
        Assert.False(goal.collider.isTrigger);
        // Roll 1 opens the goal on a ball hit, and roll 2 closes it again.
        newshoot.randomnum = 1;
        Throw("ball", goal);
        Assert.True(goal.collider.isTrigger);
        newshoot.randomnum = 2;
        Throw("ball", goal);
        Assert.False(goal.collider.isTrigger);
    }

    [Fact]
    public void GoaloOpensOnABallAndClosesAt300()
    {
        var goal = Thing("goal", Vector3.zero);
        goal.AddComponent<goalo>();
        Throw("crate", goal);
        Assert.False(goal.collider.isTrigger);
        Throw("ball", goal);
        Assert.True(goal.collider.isTrigger);
        Throw("crate", goal);
        Assert.True(goal.collider.isTrigger);
        // A crate closes the opened goal only once score.am is 300.
        score.am = 300;
        Throw("crate", goal);
        Assert.False(goal.collider.isTrigger);
    }

    [Fact]
    public void Goalo2AndGoalo3OpenAt300AndCloseOnABlock()
    {
        var two = Thing("goal2", Vector3.zero);
        two.AddComponent<goalo2>();
        var three = Thing("goal3", new Vector3(10, 0, 0));
        three.AddComponent<goalo3>();
        foreach (var goal in new[] { two, three })
        {
            // score.am is static, so it goes back to 0 each round; otherwise goalo3 would start
            // with goalo2's 300.
            score.am = 0;
            Throw("ball", goal);
            Assert.False(goal.collider.isTrigger);
            score.am = 300;
            Throw("ball", goal);
            Assert.True(goal.collider.isTrigger);
            Throw("crate", goal);
            Assert.True(goal.collider.isTrigger);
            // Neither a ball nor a crate closes the open goal; only a block does.
            Throw("block", goal);
            Assert.False(goal.collider.isTrigger);
        }
    }
}
