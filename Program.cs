// The host: builds the scene and plays the launches in its arguments.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

// The three pads at x −2, 0 and 2 are not added to SceneManager.loaded, so they only fill the
// ball's pad array and never run in a frame.
var prefabs = new[] { -2, 0, 2 }.Select(x => MakePad(x, 0)).ToArray();
Turn ball = null;
string shown = null;
SceneManager.builder = () =>
{
    Camera.main = new GameObject().AddComponent<Camera>();
    var go = new GameObject();
    go.AddComponent<Rigidbody2D>();
    ball = go.AddComponent<Turn>();
    ball.scoreT = new();
    ball.pad = prefabs;
    // Resetting this after each rebuild makes the first score of a new scene print even if it
    // equals the last one shown.
    shown = null;
    SceneManager.loaded.AddRange([go, MakePad(0, 0), MakePad(2, 4), MakePad(2, 8)]);
};
SceneManager.LoadScene("Game");
// Each argument is a number of frames with space held, followed by 120 released frames; "30" gives
// 150 frames with space down in frames 0 to 29.
foreach (var held in args.Select(int.Parse))
    for (var frame = 0; frame < held + 120; frame++)
    {
        Input.space = frame < held;
        SceneManager.Frame();
        if (ball.scoreT.text != shown)
            Console.WriteLine($"score {shown = ball.scoreT.text}, ball at {ball.transform.position}");
    }

// Only the scene builder's pads join SceneManager.loaded.
static GameObject MakePad(float x, float y)
{
    var go = new GameObject();
    go.transform.position = new(x, y, 0);
    go.AddComponent<Collider2D>();
    go.AddComponent<Pad>();
    return go;
}
