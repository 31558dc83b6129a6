// The start: does Unity's part. It fills the build list, loads the main menu and hands the typed
// commands (click PATH, drag PATH SLOTPATH, wait SECONDS) to the game's objects as frames run.
using System;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        Application.LoadLevel(0);
        Engine.Frame();
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            bool done = false;
            if (words[0] == "click" && words.Length == 2) done = Engine.Click(GameObject.Find(words[1]));
            else if (words[0] == "drag" && words.Length == 3) done = GameObject.Find(words[2]) && Engine.Drag(GameObject.Find(words[1]), GameObject.Find(words[2]));
            else if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float seconds)) { Engine.Run(seconds); continue; }
            if (!done) Console.WriteLine("Refused: " + line);
            Engine.Frame();
        }
    }
}
