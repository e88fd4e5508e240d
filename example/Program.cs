// Starts the game on the stand-in engine and reads a player's commands from standard input, one a
// line (see README). The settings are kept in the file named by TRAIN_PREFS, or train.prefs.
using System;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        string prefs = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("TRAIN_PREFS") ?? "train.prefs";
        Host.Launch(prefs);
        Engine.Output("Started " + Engine.LoadedScene + " (settings in " + prefs + "). Commands: tap, hold, release, slide, drag, key, wait, show, quit.");
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
            Host.Run(line);
        if (!Engine.QuitRequested) Application.Quit();
    }
}
