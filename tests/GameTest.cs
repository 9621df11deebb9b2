using System.IO;
using UnityEngine;
using Xunit;

// The engine's world is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays typed commands through the start, as a player would, on a fresh save file.
public abstract class GameTest
{
    readonly StringWriter output = new StringWriter();

    protected GameTest()
    {
        File.Delete("SaveFile.es3");
        Host.Reset();
        System.Console.SetOut(output);
    }

    // Loads the scene and plays the commands; returns what they printed.
    protected string Start(string scene, params string[] commands)
    {
        var from = output.GetStringBuilder().Length;
        Program.Start(scene);
        Do(commands);
        return output.ToString().Substring(from);
    }

    protected string Do(params string[] commands)
    {
        var from = output.GetStringBuilder().Length;
        foreach (var command in commands) Program.Run(command);
        return output.ToString().Substring(from);
    }

    // From the start screen to the chapter menu, its cover faded.
    protected string ToMenu() => Start("01_Start", "wait 2", "click", "wait 5");

    // A save with chapters 1..open unlocked.
    protected static void Save(int open, int newOpen = 0)
    {
        for (var n = 1; n <= 7; n++) ES3.Save("ChapterFlg_" + n, n <= open);
        ES3.Save("NewOpen", newOpen);
    }
}
