using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as the example does, from fresh managers and scenes.
/// </summary>
public abstract class GameTest {
    StringWriter console = new StringWriter();

    protected GameTest() {
        Console.SetOut(console);
        Engine.Reset();
        PlayerManager.Instance = new PlayerManager();
        GameContext.gameContext = new GameContext();
        MapManager.Instance = MapManager.Load();
        CarManager.Instance = new CarManager();
        SoundManager.Instance = new SoundManager();
        StoreBilling.SetPaidForTest(false);
        Program.Start();
    }

    /// <summary>Runs frames at 60 a second of game time, as fast as they go.</summary>
    protected static void Frames(float seconds) {
        for (int i = 0; i < Math.Round(seconds * 60); i++) Engine.Frame(Program.FrameTime);
    }

    protected static void Click(string path) {
        Assert.Equal("", Program.Run("click " + path));
    }

    /// <summary>The sounds played since the last call, in order.</summary>
    protected string Sounds() {
        string played = string.Join(" ", console.ToString().Split('\n').Where(l => l.StartsWith("sound: ")).Select(l => l.Substring(7).Trim()));
        console.GetStringBuilder().Clear();
        return played;
    }

    protected static string TextAt(string path) {
        return Program.Find(path).GetComponent<Text>().text;
    }

    protected static void OpenMap() {
        Click("btnMap");
        Frames(1);
    }
}
