using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in's state is global: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene and a new saved game, and drives the game as the example does.
public class GameTest
{
    public GameTest()
    {
        Application.buildScene = Scenes.Build;
        PlayerLoop.Clear();
        PlayerPrefs.DeleteAll();
        ZGameClass.level = 0;
        ZGameClass.shopShowPanel = 0;
        ZGameClass.gameLanguage = GameLanguage.English;
    }

    protected static void Run(params string[] commands)
    {
        foreach (string command in commands) Program.Command(command);
    }

    protected static string Output(params string[] commands)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try { Run(commands); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    protected static T Get<T>(string name) where T : class
    {
        return PlayerLoop.objects.First(o => o.name == name).GetComponent<T>();
    }

    protected static bool Shown(string name)
    {
        return PlayerLoop.objects.First(o => o.name == name).activeInHierarchy;
    }
}
