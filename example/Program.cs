// Starts the game as a phone would: the build settings, scene 0, then one typed command a line
// until the app quits. The end of the input closes the app as `quit` does.
using System;
using UnityEngine;

public static class Program
{
    /// <summary>The saved PlayerPrefs, in the folder the program is started from.</summary>
    public const string PrefsFile = "PlayerPrefs.txt";

    public static void Main()
    {
        PlayerPrefs.UseFile(PrefsFile);
        Scenes.Register();
        var shell = new Shell(Console.Out);
        shell.Start();
        string line;
        while (!Application.hasQuit && (line = Console.ReadLine()) != null) shell.Run(line);
        if (!Application.hasQuit) Application.Quit();
    }
}
