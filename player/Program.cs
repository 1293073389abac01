using System;
using System.Globalization;
using UnityEngine;

bool quit = false;
Application.quitting += () => quit = true;
Scene.Build();
EngineLoop.Frame();
Console.Write(Host.Screen());
string line;
while (!quit && (line = Console.ReadLine()) != null)
{
    string[] command = line.Trim().Split(' ', 2);
    if (command[0] == "click" && command.Length == 2)
    {
        if (!Host.Click(command[1]))
        {
            Console.WriteLine("no button " + command[1] + " is showing");
            continue;
        }
        if (quit)
        {
            break;
        }
        EngineLoop.Run(1.25f);
    }
    else if (command[0] == "wait" && command.Length == 2 && float.TryParse(command[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
    {
        EngineLoop.Run(seconds);
    }
    else
    {
        Console.WriteLine("commands: click X, wait S");
        continue;
    }
    Console.WriteLine("----");
    Console.Write(Host.Screen());
}
