// The start: loads the first scene (01_Start, or the one named) and plays typed commands, one a
// line, from standard input until its end.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Each method writes its result to standard output, and the tests compare that text, so changing
/// any printed wording changes what the tests see.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        Start(args.Length > 0 ? args[0] : "01_Start");
        string line;
        while ((line = Console.ReadLine()) != null) Run(line);
    }

    public static void Start(string scene)
    {
        // Host.Reset empties the world, the pending Invokes, the frame count and any open message
        // boxes, so each test's Start begins clean; the table is then filled before LoadScene,
        // which only accepts names already in it.
        Host.Reset();
        Scenes.Register();
        SceneManager.LoadScene(scene);
        // LoadScene only marks the scene as pending, and that scene is built at the end of this
        // step, so the scene's scripts get their Start call in the next step.
        Host.Step();
    }

    public static void Run(string line)
    {
        // Split with a count of 2 keeps everything after the first space as one argument, so
        // "press OK" gives ["press", "OK"].
        var words = line.Trim().Split(' ', 2);
        switch (words[0])
        {
            case "wait":
                // Seconds become frames at 60 a second, rounded: "wait 0.5" is 30 steps and "wait
                // 1.1" is 66.
                var frames = Math.Round(double.Parse(words[1], CultureInfo.InvariantCulture) * Host.FramesPerSecond);
                for (var i = 0; i < frames; i++) Host.Step();
                break;
            case "click":
                // The click is seen only by the next step, where Input.GetMouseButtonDown(0) is
                // true during that step's Start and Update calls.
                Host.Click();
                Host.Step();
                break;
            case "press":
                // The press runs inside a step, after new behaviours start and before Update, and
                // any exception it throws is printed rather than stopping the loop.
                Host.Step(() => Press(words[1]));
                break;
            case "look":
                Look();
                break;
            case "":
                break;
            default:
                Console.WriteLine("unknown command: " + line);
                break;
        }
    }

    // A tap on an open message box; else the scene button, which the UIFilter_ objects cover.
    static void Press(string name)
    {
        // A label on an open message box takes precedence over a scene object with the same name.
        if (EasyMessageBox.Tap(name)) return;
        var go = GameObject.Find(name);
        // Any active UIFilter_ object blocks every scene button, not only the one it covers.
        var covered = Host.Objects.Any(o => o.activeSelf && o.name.StartsWith("UIFilter_"));
        if (go?.GetComponent<Button>()?.enabled == true && !covered) go.GetComponent<OnClick>().run();
        else Console.WriteLine($"press: {name} is not reachable");
    }

    static void Look()
    {
        Console.WriteLine("look: " + SceneManager.GetActiveScene().name);
        // Objects are listed in creation order, and inactive ones are left out.
        foreach (var go in Host.Objects.Where(o => o.activeSelf))
        {
            var line = go.name;
            if (go.GetComponent<Button>() is Button button) line += " button=" + (button.enabled ? "on" : "off");
            if (go.GetComponent<Image>() is Image image) line += " image=" + Number(image.color.a);
            if (go.GetComponent<Text>() is Text text) line += " text=" + Number(text.color.a);
            if (go.GetComponent<AudioSource>() is AudioSource audio) line += " volume=" + Number(audio.volume);
            Console.WriteLine(line);
        }
    }

    /// <summary>
    /// Values are rounded to two places with invariant formatting, so 0.149 prints as "0.15".
    /// </summary>
    static string Number(float value) => Math.Round(value, 2).ToString("0.00", CultureInfo.InvariantCulture);
}
