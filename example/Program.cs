using System;
using UnityEngine;

/// <summary>
/// The start: builds the scenes, opens the first one and runs the commands from standard input.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        Engine.Start("Loading");
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine("> " + line);
            Commands.Run(line);
        }
    }
}
