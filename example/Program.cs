/*
 * Wires a ball as newshoot's projectile, a goal with button2, a keeper zone with
 * goalcontrollergkleft and a 90-second gameover clock. It then holds Fire1, runs 100 frames and
 * prints what the goalie, clock and GUI show.
 */
using System;
using UnityEngine;

// Plays the host's part: builds one penalty scene from the game's scripts, shoots, and steps two seconds.
public static class Program
{
    /// <summary>
    /// Trigger spheres get OnTriggerEnter when they overlap in the host's physics; solid pairs get
    /// OnCollisionEnter instead.
    /// </summary>
    static GameObject Place(string name, Vector3 position, float radius, bool trigger)
    {
        var thing = new GameObject(name);
        thing.transform.position = position;
        var sphere = thing.AddComponent<SphereCollider>();
        sphere.radius = radius;
        sphere.isTrigger = trigger;
        return thing;
    }

    public static void Main()
    {
        var ball = Place("ball", new Vector3(0, 1000, 0), 0.5f, false);
        ball.tag = "ball";
        var kicker = new GameObject("kicker").AddComponent<newshoot>();
        kicker.projectile = ball.AddComponent<Rigidbody>();
        kicker.SFXGoal = new AudioClip { name = "kick" };

        var goal = Place("goal", new Vector3(0, 0, -40), 3, true).AddComponent<button2>();
        goal.SFXGoal = new AudioClip { name = "goal" };

        var goalie = new GameObject("goalie");
        goalie.AddComponent<Animation>();
        Place("keeper zone", new Vector3(0, 0, -60), 3, true).AddComponent<goalcontrollergkleft>().goalie = goalie;

        var clock = new GameObject("clock");
        var countdown = clock.AddComponent<GUIText>();
        clock.AddComponent<gameover>().countDown = 90;

        // Fire1 counts as pressed only on the first frame, since Step clears the down set
        // afterwards, but it stays held.
        Host.Hold("Fire1");
        Host.Run(2);
        Console.WriteLine("Keeper dives: " + goalie.animation.IsPlaying("diveright"));
        Console.WriteLine("Countdown: " + countdown.text);
        // Only the last frame's labels remain, because Step clears the list before each OnGUI
        // round.
        Console.WriteLine("GUI: " + string.Join(" | ", Host.gui));
    }
}
