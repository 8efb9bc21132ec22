/*
 * Drives the movement and enemy scripts through Host, which holds keys, sets axes and advances
 * scene time, then checks positions, velocities and spawned clones against hand-worked numbers.
 * Each test builds its objects fresh, since SceneTest resets the scene, the Spy list and the
 * shared counts before every test.
 */
using System;
using UnityEngine;
using Xunit;

public class MovementTests : SceneTest
{
    [Fact]
    public void ClamprestrictMovesWithTheAxisWithinTen()
    {
        var mover = new GameObject("mover").AddComponent<clamprestrict>().transform;
        Host.SetAxis("Horizontal", 1);
        Host.Run(0.3f);
        // 0.3 s at axis 1 reaching x = 6 means 20 units per second; another second would carry it
        // to 26, so reading exactly 10 shows the clamp.
        Assert.Equal(6, mover.position.x, 3);
        Host.Run(1);
        Assert.Equal(10, mover.position.x);
        Host.SetAxis("Horizontal", -1);
        Host.Run(2);
        Assert.Equal(-10, mover.position.x);
    }

    [Fact]
    public void RotaateTurnsADegreeAFrameAndDrivesAlongItsFacing()
    {
        var car = new GameObject("car").AddComponent<rotaate>().transform;
        Host.Hold("RightArrow");
        Host.Run(0.2f);
        Host.Release("RightArrow");
        Host.Hold("UpArrow");
        Host.Run(1);
        Host.Release("UpArrow");
        // 0.2 s of RightArrow turns the car by π/18 (10°), and one second of UpArrow moves it one
        // unit along that heading: x = sin 10°, z = cos 10°.
        Assert.Equal(Math.Sin(Math.PI / 18), car.position.x, 3);
        Assert.Equal(Math.Cos(Math.PI / 18), car.position.z, 3);
        Host.Hold("DownArrow");
        Host.Run(1);
        Host.Release("DownArrow");
        Assert.Equal(0, car.position.z, 3);
        Host.Hold("LeftArrow");
        Host.Run(0.2f);
        // LeftArrow for the same 0.2 s undoes the turn, so the facing has no x part again.
        Assert.Equal(0, car.forward.x, 3);
    }

    [Fact]
    public void WaypointsHeadsToEachInTurnAndStopsAfterTheLast()
    {
        var walker = new GameObject("walker");
        var body = walker.AddComponent<Rigidbody>();
        var first = new GameObject("first").transform;
        first.position = new Vector3(0, 0, 4);
        var last = new GameObject("last").transform;
        last.position = new Vector3(4, 0, 4);
        walker.AddComponent<waypoints>().waypoint = new[] { first, last };
        Host.Step(0.02f);
        Assert.Equal(2, body.velocity.z, 3);
        Host.Run(2);
        // At 2 units per second the 4-unit first leg takes 2 s, so by then it heads along +x
        // toward the last point.
        Assert.True(body.velocity.x > 1);
        Host.Run(10);
        Assert.Equal(Vector3.zero, body.velocity);
        Assert.InRange(Vector3.Distance(walker.transform.position, last.position), 0, 1);
    }

    [Fact]
    public void FollowplayerChasesThePlayerWithinRangeAndShootsForward()
    {
        var player = new GameObject("hero") { tag = "Player" };
        player.transform.position = new Vector3(6, 0, 8);
        var robot = new GameObject("robot");
        var enemy = robot.AddComponent<followplayer>();
        Assert.Same(player.transform, enemy.lookAtTarget);
        (enemy.range, enemy.speed, enemy.damp) = (10, 5, 1);
        Host.Run(1);
        Assert.Equal(3, robot.transform.position.x, 3);
        // The player at (6, 0, 8) is 10 away, just within range 10; a second at speed 5 covers
        // half the line, reaching (3, 0, 4).
        Assert.Equal(4, robot.transform.position.z, 3);
        player.transform.position = new Vector3(100, 0, 0);
        Host.Run(1);
        Assert.Equal(4, robot.transform.position.z, 3);
        enemy.enemyBullet = Prefab("bullet").AddComponent<Rigidbody>().transform;
        enemy.Shoot();
        Assert.Equal(4, Assert.Single(Spy.made).GetComponent<Rigidbody>().velocity.z, 3);
        enemy.Shoot();
        Assert.Single(Spy.made);
        Host.Run(1.6f);
        enemy.Shoot();
        // A second Shoot right away spawns nothing, while one after 1.6 s works, so the reload
        // lies between those times.
        Assert.Equal(2, Spy.made.Count);
    }

    [Fact]
    public void FollowplayerDiesOfParticleHitsOrOnTheFifthCollision()
    {
        new GameObject("hero") { tag = "Player" }.transform.position = new Vector3(100, 0, 0);
        var robot = Thing("robot", Vector3.zero);
        var enemy = robot.AddComponent<followplayer>();
        (enemy.ENEMY_HEALTH, enemy.death, enemy.health) = (2, Prefab("death").transform, Prefab("health").transform);
        var spray = Thing("spray", new Vector3(50, 0, 0));
        spray.AddComponent<ParticleEmitter>();
        for (int hit = 0; hit < 2; hit++)
        {
            // Each pass moves the emitter onto the robot for one step and away for the next, one
            // particle hit per pass.
            Assert.True(robot);
            spray.transform.position = Vector3.zero;
            Host.Step(0.02f);
            spray.transform.position = new Vector3(50, 0, 0);
            Host.Step(0.02f);
        }
        Assert.False(robot);
        Assert.Equal(new[] { "death", "health" }, Spy.made.ConvertAll(made => made.name));

        var other = Thing("robot", new Vector3(0, 0, -50));
        other.AddComponent<followplayer>();
        // This robot sits far from the spray, so only thrown crates reach it: four leave it alive
        // and the fifth destroys it.
        for (int hit = 0; hit < 4; hit++) Throw("crate", other);
        Assert.True(other);
        Throw("crate", other);
        Assert.False(other);
    }
}
