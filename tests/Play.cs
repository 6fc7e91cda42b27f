using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the program as a user types to it: the engine is one static world, so each test starts it afresh.
public static class Play
{
    /// <summary>
    /// Console output of the current test. Start replaces it, so each test sees only its own lines.
    /// </summary>
    public static StringWriter output;

    public static void Start(int level = 0)
    {
        // These statics outlive a load and a test, so each start resets them before the program
        // starts.
        Options.efxMusic = true;
        Options.backMusic = true;
        GameControl.carloose = false;
        GameControl.bugloose = false;
        Time.timeScale = 1;
        output = new StringWriter();
        Console.SetOut(output);
        Program.Start();
        // A level above 0 is loaded on top of what Program.Start set up.
        if (level > 0)
        {
            Engine.Load(level);
        }
    }

    public static void Do(params string[] lines)
    {
        foreach (string line in lines)
        {
            Program.Command(line);
        }
    }

    // Runs frames holding keys until done holds, and fails when it does not within frames.
    public static void Until(Func<bool> done, int frames, string keys = "")
    {
        for (int i = 0; i < frames && !done(); i++)
        {
            Program.Command("1 " + keys);
        }
        // The check runs once more, so running out of frames fails the test.
        Assert.True(done());
    }

    /// <summary>
    /// Gives the first object with the name, active or not. With no match it gives null, and Get
    /// then throws NullReferenceException.
    /// </summary>
    public static GameObject Find(string name)
    {
        foreach (GameObject go in Engine.objects)
        {
            if (go.name == name)
            {
                return go;
            }
        }
        return null;
    }

    public static T Get<T>(string name)
    {
        return Find(name).GetComponent<T>();
    }
}
