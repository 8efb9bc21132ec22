using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The stand-in's state is static, as the engine's is: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Records each object it is added to or cloned with, so a test can find what a script spawned.
public class Spy : MonoBehaviour
{
    public static readonly List<GameObject> made = new List<GameObject>();
    public void Awake() => made.Add(gameObject);
}

// Each test starts from an empty scene at time 0, with the scripts' shared counts at their start values.
public abstract class SceneTest
{
    protected SceneTest()
    {
        Host.Reset();
        Spy.made.Clear();
        score.am = 0;
        scorerre.score = 0;
        scoreball.hits = 0;
        life.lives = 5;
        goalscore.points = 0;
        newshoot.randomnum = 0;
        powerbar.randomnum = 0;
    }

    protected static GameObject Thing(string name, Vector3 position, bool trigger = false, float radius = 0.5f)
    {
        var thing = new GameObject(name) { tag = name };
        thing.transform.position = position;
        var sphere = thing.AddComponent<SphereCollider>();
        sphere.isTrigger = trigger;
        sphere.radius = radius;
        return thing;
    }

    // A prefab far from the scene's play, whose clones the Spy records.
    protected static GameObject Prefab(string name)
    {
        var prefab = Thing(name, new Vector3(0, 1000, 0));
        Spy.made.Remove(prefab.AddComponent<Spy>().gameObject);
        return prefab;
    }

    // Throws an object tagged and named `name` through the target and back out of it, by the stand-in's physics.
    protected static GameObject Throw(string name, GameObject target)
    {
        var thing = Thing(name, target.transform.position + new Vector3(0, 0, 5));
        thing.AddComponent<Rigidbody>().velocity = new Vector3(0, 0, -50);
        Host.Run(0.2f);
        return thing;
    }

    // Clicks at a point of GUI space (y from the top) and runs the frame.
    protected static void Click(float x, float y)
    {
        Host.Click(x, Screen.height - y);
        Host.Step(0.02f);
    }
}
