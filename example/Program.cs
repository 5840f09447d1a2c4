/*
 * Drives the game from the console: Start builds the sample scene and runs its first frame. Run
 * then turns each typed line into engine frames. Status reports, after each line, the ball
 * script's state, score and buttons, the ball and camera positions, and the active objects.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The game's start: plays the engine's part, one frame for each typed line, and prints what the
/// player would see.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Console.WriteLine(Start());
        string line;
        while ((line = Console.ReadLine()) != null)
            Console.WriteLine(Run(line));
    }

    public static string Start()
    {
        Engine.scenes["SampleScene"] = SampleScene.Build;
        Engine.Load("SampleScene");
        Engine.Frame();
        return Status();
    }

    public static string Run(string line)
    {
        // Splitting at the first space only lets a name hold spaces, and a bare verb such as tap
        // leaves the name empty.
        string[] words = line.Trim().Split(' ', 2);
        string name = words.Length > 1 ? words[1] : "";
        // Find sees only active objects, so an unknown or hidden name gives null. Click then acts
        // like tap, while hit, front and back still run a frame in which nothing touches anything.
        GameObject target = GameObject.Find(name);
        switch (words[0])
        {
            case "click":
                Engine.Frame(touch: true, touched: target);
                break;
            case "tap":
                Engine.Frame(touch: true);
                break;
            case "wait":
                // A missing or non-numeric count makes int.Parse throw, and wait 0 runs no frame.
                for (int i = 0; i < int.Parse(name); i++) Engine.Frame();
                break;
            case "hit":
                Engine.Frame(() => Hit(GameObject.Find("ball"), target));
                break;
            case "front":
            case "back":
                Engine.Frame(() => target?.SendMessage("OnTriggerEnter2D", GameObject.Find(words[0] + "check").GetComponent<Collider2D>()));
                break;
            case "focus":
                Engine.Frame(() => Engine.Send("OnApplicationFocus", true));
                break;
        }
        // An unknown verb runs no frame and only reports the status.
        return Status();
    }

    static void Hit(GameObject ball, GameObject other)
    {
        if (other == null) return;
        ball.SendMessage("OnCollisionEnter2D", new Collision2D(other));
        other.SendMessage("OnCollisionEnter2D", new Collision2D(ball));
    }

    static string Status()
    {
        circle_main main = GameObject.Find("ball").GetComponent<circle_main>();
        Vector3 ball = main.transform.position;
        string names = string.Join(" ", Engine.scene.Where(o => o.activeSelf).Select(o => o.name));
        return FormattableString.Invariant($"state={main.state} score={main.score} text={main.scorecu.text} best={Shown(main.best)} retry={Shown(main.retry_objj)} ball={ball.x:0.00},{ball.y:0.00} camera={GameObject.Find("camera").transform.position.x:0.00} | {names}");
    }

    static string Shown(GameObject button) => button.activeSelf ? "on" : "off";
}
