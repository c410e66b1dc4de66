// Runs the game through the start's own scenes and commands, each test in a fresh world with
// its own PlayerPrefs file.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
    public static void Boot()
    {
        Environment.SetEnvironmentVariable("UNITY_PREFS", Path.Combine(Path.GetTempPath(), "bikeprefs-" + Guid.NewGuid() + ".txt"));
        Scenes.Boot();
    }

    // Runs command lines as the start reads them.
    public static void Run(params string[] lines)
    {
        foreach (string l in lines) Commands.Exec(l);
    }
}
