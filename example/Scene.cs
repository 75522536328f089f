/*
 * Builds a fixed scene on the stub engine and runs 100 frames of 0.1 s, feeding one touch and
 * scripted collision messages and printing the state after each frame; Build resets the shared
 * references that the tests also use.
 */
using UnityEngine;
using static Scene;

// The engine's part: builds the scene, runs and prints its frames.
Build();
for (int f = 1; f <= 100; f++)
{
    // The touch on frame 5 lands on jumpBtn, which Build places at (5,-4).
    Input.touches = f == 5 ? [new Touch { position = new Vector2(5, -4) }] : [];
    Time.Step(0.1f);
    // Frames 1–9 send OnCollisionStay with top, frame 10 sends OnCollisionExit, and frame 40 sends
    // OnCollisionEnter with spacer; every other frame passes an empty name, which matches no
    // method.
    elephant.SendMessage(f < 10 ? "OnCollisionStay" : f == 10 ? "OnCollisionExit" : f == 40 ? "OnCollisionEnter" : "", f < 40 ? top : spacer);
    System.Console.WriteLine($"{Time.time:0.0}s elephant {elephant.transform.position} {elephant.rigidbody.velocity} cloud {cloud.transform.position} box {box.transform.position} popUp {popUp.activeSelf} head {GameObject.all.Exists(g => g.name == "head")}");
}

public static class Scene
{
    public static GameObject elephant, popUp;
    public static Collision top, spacer;
    public static Cloud cloud;
    public static BoxAnim box;

    public static void Build()
    {
        GameObject.all.Clear();
        elephant = new GameObject("Elephant");
        elephant.AddComponent<Rigidbody>();
        var e = elephant.AddComponent<Elephant>();
        e.velocity = 2;
        e.popUp = popUp = new GameObject("popUp");
        e.deathPrefab = new GameObject("head");
        popUp.SetActive(false);
        // Removed from the list, the prefab never updates and is not counted as a head.
        GameObject.all.Remove(e.deathPrefab);
        new GameObject("jumpBtn").transform.position = new Vector3(5, -4);
        top = new Collision("top");
        spacer = new Collision("Spacer");
        cloud = new GameObject("Cloud").AddComponent<Cloud>();
        cloud.speed = -6;
        box = new GameObject("Box").AddComponent<BoxAnim>();
    }
}
