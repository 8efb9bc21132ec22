/*
 * Drives the three shooting scripts with held or released buttons and checks the clones they
 * spawn, their velocities and lifetimes, and the GUITexture bar each one sizes. Clones are found
 * through Spy.made in spawn order.
 */
using UnityEngine;
using Xunit;

public class ShootingTests : SceneTest
{
    [Fact]
    public void NewshootFiresAProjectileOnFire1Only()
    {
        var kicker = new GameObject("kicker");
        kicker.transform.position = new Vector3(5, 0, 0);
        kicker.transform.Rotate(0, 90, 0);
        var shooter = kicker.AddComponent<newshoot>();
        shooter.projectile = Prefab("ball").AddComponent<Rigidbody>();
        shooter.SFXGoal = new AudioClip { name = "kick" };
        Host.Run(1);
        Assert.Empty(Spy.made);
        Host.Hold("Fire1");
        Host.Step(0.02f);
        var shot = Assert.Single(Spy.made);
        Assert.Equal(new Vector3(5, 0, 0), shot.transform.position);
        // The shot spawns at the kicker, which faces +x after its 90° turn, and moves at 50 along
        // -x.
        Assert.Equal(-50, shot.GetComponent<Rigidbody>().velocity.x, 3);
        Assert.InRange(newshoot.randomnum, 1, 100);
        Assert.Contains("Played clip kick", Host.log);
        Host.Run(4.9f);
        Assert.True(shot);
        Host.Run(0.2f);
        // The shot is gone between 4.9 and 5.1 s after firing.
        Assert.False(shot);
    }

    [Fact]
    public void PowerbarChargesOnFire2AndShootsOnRelease()
    {
        var cannon = new GameObject("cannon");
        var bar = cannon.AddComponent<GUITexture>();
        bar.pixelInset.width = 99;
        var sound = cannon.AddComponent<AudioSource>();
        var shooter = cannon.AddComponent<powerbar>();
        shooter.fullWidth = 40;
        shooter.spawnPos = new GameObject("muzzle").transform;
        shooter.spawnPos.Rotate(0, 90, 0);
        shooter.crates = Prefab("crates");
        shooter.blastPart = Prefab("blast").AddComponent<ParticleEmitter>();
        shooter.cannonLight = Prefab("light").AddComponent<Light>();
        shooter.ball = Prefab("ball").AddComponent<Rigidbody>();
        Host.Step(0.02f);
        Assert.Equal(0, bar.pixelInset.width);
        // The first frame zeroes the bar and spawns the crates prefab at (535, 0, -46).
        Assert.Equal(new Vector3(535, 0, -46), Spy.made[0].transform.position);

        Host.Hold("Fire2");
        Host.Run(1);
        Assert.True(sound.isPlaying);
        Assert.Equal(25, bar.pixelInset.width, 3);
        // One second of Fire2 grows the bar by 25, and the pitch follows as width / 30.
        Assert.Equal(25 / 30f, sound.pitch, 3);
        Host.Run(1);
        // Another second would reach 50, but the bar stops at fullWidth 40.
        Assert.Equal(40, bar.pixelInset.width);

        Host.Release("Fire2");
        Host.Step(0.02f);
        var (blast, light, ball) = (Spy.made[1], Spy.made[2], Spy.made[3]);
        Assert.Equal(10, blast.GetComponent<ParticleEmitter>().maxEmission);
        Assert.Equal(40 / 7f, light.GetComponent<Light>().intensity);
        Assert.Equal(40 / 7f, light.GetComponent<Light>().range);
        // Release spawns blast, light and ball in that order; light intensity and range are width
        // / 7, and the ball leaves the +x-facing muzzle at width / 10 = 4.
        Assert.Equal(4, ball.GetComponent<Rigidbody>().velocity.x, 3);
        Assert.InRange(powerbar.randomnum, 1, 100);
        Assert.False(sound.isPlaying);
        Host.Run(0.12f);
        Assert.False(light);
        Host.Run(1.8f);
        Assert.True(ball);
        Assert.Null(Host.level);
        Host.Run(0.1f);
        Assert.False(ball);
        // The ball lives about two seconds; at its removal the scene loads finalshot, the bar
        // resets, the crates go and a new clone appears at (0, 0, -150).
        Assert.Equal("finalshot", Host.level);
        Assert.Equal(0, bar.pixelInset.width);
        Assert.False(Spy.made[0]);
        Assert.Equal(new Vector3(0, 0, -150), Spy.made[4].transform.position);
    }

    [Fact]
    public void PowerkickSwingsTheBarAndHoldsItAfterAKick()
    {
        var kicker = new GameObject("kicker");
        var bar = kicker.AddComponent<GUITexture>();
        var kick = kicker.AddComponent<powerkick>();
        kick.spawnPos = kicker.transform;
        kick.ball = Prefab("ball").AddComponent<Rigidbody>();
        Host.Run(0.5f);
        Assert.Equal(128, bar.pixelInset.width, 1);
        Host.Run(0.7f);
        // 0.5 s gives 128, but 1.2 s gives 204.8 rather than 307.2, as for a bar rising at 256 per
        // second that turns back at 256.
        Assert.Equal(204.8, bar.pixelInset.width, 1);
        Host.Release("Jump");
        Host.Step(0.02f);
        // The kick speed is the held width × 5 × 0.02, about 20.48 here.
        Assert.Equal(204.8 * 5 * 0.02, Assert.Single(Spy.made).GetComponent<Rigidbody>().velocity.z, 1);
        Host.Run(1.9f);
        Assert.Equal(204.8, bar.pixelInset.width, 1);
        Host.Run(0.2f);
        // The bar stays still about two seconds after the kick, then moves again.
        Assert.NotEqual(204.8, bar.pixelInset.width, 1);
    }
}
