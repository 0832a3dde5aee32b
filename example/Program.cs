// The start: loads the game's scene, then each line of input holds the named keys for a number of
// frames (`D 30`, `W UpArrow 10`, `120`) or clicks the menu's start button (`start`), and the screen
// is printed after it. It ends at the end of the input or when the game quits.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

Dictionary<string, GameObject> scene = Scene.Load();
string line;
while (!Application.quitRequested && (line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (line.Trim() == "start")
    {
        scene["GameController"].GetComponent<GameController>().start();
    }
    else if (words.Length > 0)
    {
        KeyCode[] held = words.SkipLast(1).Select(word => Enum.Parse<KeyCode>(word)).ToArray();
        for (int frames = int.Parse(words.Last()); frames > 0 && !Application.quitRequested; frames--)
        {
            Engine.Frame(held);
        }
    }
    Console.WriteLine(Engine.Screen());
}
