// Plays the engine's part: makes the game's scene, calls Start, then runs one frame a step.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Components are added in order, then Start and every Update reach them through SendMessage.
/// </summary>
public class Scene
{
    public GameObject Readout = new GameObject("readout");
    public GameObject Paddle = new GameObject("player");
    public GameObject Ball = new GameObject("ball");
    public Shoot Shoot;

    public Scene()
    {
        Readout.AddComponent<Text>();
        Readout.AddComponent<Accelmetertest>();
        Paddle.AddComponent<PlayerMovement>();
        Ball.AddComponent<Rigidbody>();
        Shoot = Ball.AddComponent<Shoot>();
        // All components and Shoot fields exist before Frame("Start") runs, so Start finds them.
        Shoot.TTP = new GameObject("TTP");
        Shoot.Score = new GameObject("Score");
        Shoot.gmScreen = new GameObject("gmScreen");
        Shoot.theScore = Shoot.Score.AddComponent<Text>();
        Shoot.HiScr = Shoot.gmScreen.AddComponent<Text>();
        Shoot.gmScreen.active = false;
        Frame("Start");
    }

    /// <summary>
    /// Visits Readout, Paddle, then Ball, and each component in the order it was added; components
    /// without the method are skipped.
    /// </summary>
    void Frame(string method)
    {
        foreach (GameObject o in new[] { Readout, Paddle, Ball })
        {
            o.SendMessage(method);
        }
    }

    // A number sets the tilt, tap and again press the buttons, other words are what the ball hits.
    public string Step(string step)
    {
        // Invariant culture parses "-1" or "0.5" the same on any machine; words fail here and fall
        // through.
        if (float.TryParse(step, CultureInfo.InvariantCulture, out float tilt))
        {
            // Input.acceleration is static, so the tilt holds until the next number step.
            Input.acceleration = new Vector3(tilt, 0, 0);
        }
        else if (step == "tap")
        {
            Shoot.PlayGame();
        }
        else if (step == "again")
        {
            Shoot.PlayAgain();
        }
        else
        {
            // Any other word names a new object the ball collides with, such as "enemy" or
            // "WallL".
            Ball.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject(step) });
        }
        Frame("Update");

        Vector3 v = Ball.GetComponent<Rigidbody>().velocity;
        // An active TTP gives "tap to play", else an active Score gives the score text, else the
        // high score text.
        string screen = Shoot.TTP.active ? "tap to play" : Shoot.Score.active ? Shoot.theScore.text : Shoot.HiScr.text;
        // Flattens newlines, so "X: 1\nY: 0\nZ: 0" prints as "X: 1 Y: 0 Z: 0".
        return (step + " | " + Readout.GetComponent<Text>().text + " | paddle " + Paddle.GetComponent<Transform>().position.x
            + " | ball " + v.x + ", " + v.z + " | " + screen).Replace("\n", " ");
    }

    static void Main(string[] args)
    {
        Scene scene = new Scene();
        foreach (string step in args)
        {
            Console.WriteLine(scene.Step(step));
        }
    }
}
