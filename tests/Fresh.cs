using System;
using System.Globalization;
using System.IO;
using Hexa_Puzzle;
using popStar;
using UnityEngine;
using Xunit;

// The tests share Unity's one scene, PlayerPrefs and the console.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a new player would: no objects, no saved keys, default settings, an English
/// system; what the stand-ins log is kept in Log.
/// </summary>
public abstract class Fresh : IDisposable
{
    private readonly TextWriter console = Console.Out;
    private readonly CultureInfo culture = CultureInfo.CurrentUICulture;
    private readonly StringWriter log = new StringWriter();

    protected Fresh()
    {
        if (Sound.instance)
            UnityEngine.Object.Destroy(Sound.instance.gameObject);
        PlayerPrefs.DeleteAll();
        Config.SharedConfig = new Config();
        GameState.chosenWorld = 1;
        GameState.chosenLevel = 0;
        ButtonEliminate.gameMode = 0;
        CultureInfo.CurrentUICulture = new CultureInfo("en-US");
        Console.SetOut(log);
    }

    protected string Log
    {
        get { return log.ToString(); }
    }

    /// <summary>Builds the start's scene, then runs Start, Update and the clicks.</summary>
    protected static void Play(params string[] clicks)
    {
        Player.Build();
        Player.Run(clicks);
    }

    protected static string Day(int offset)
    {
        return DateTime.Now.AddDays(offset).ToString("yyyyMMdd");
    }

    public void Dispose()
    {
        Console.SetOut(console);
        CultureInfo.CurrentUICulture = culture;
    }
}
