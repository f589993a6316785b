using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Opens the game as the start does, each test with its own saved settings and printed output.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected const string Board = "elix.jump.helix.crush.candy.fruit";
    protected readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;
    RankServer server;

    protected GameTest()
    {
        PlayerPrefs.file = Path.GetTempFileName();
        Environment.SetEnvironmentVariable("RANK_SERVER_URL", "http://127.0.0.1:1");
        Console.SetOut(output);
        Scenes.Register();
    }

    public void Dispose()
    {
        Console.SetOut(console);
        server?.Stop();
        File.Delete(PlayerPrefs.file);
    }

    /// <summary>
    /// A new start from the loading screen, up to the game scene.
    /// </summary>
    protected static void Open()
    {
        Engine.Start("Loading");
        for (int i = 0; i < 200 && Engine.scene != "ball"; i++)
        {
            Engine.Step();
        }
    }

    protected static void Open(int level)
    {
        GameData.PlayerName = "Ann";
        GameData.LastLevel = level;
        Open();
    }

    protected static void Run(params string[] commands)
    {
        foreach (string command in commands)
        {
            Commands.Run(command);
        }
    }

    protected static T Find<T>() where T : UnityEngine.Object
    {
        T[] found = UnityEngine.Object.FindObjectsOfType<T>();
        return found.Length > 0 ? found[0] : null;
    }

    protected static Player Ball => Find<Player>();

    protected static GameLevelController Game => Find<GameLevelController>();

    protected static string Shown(string name) => GameObject.Find(name)?.GetComponent<UnityEngine.UI.Text>().text;

    protected static string Sprite(string name) => GameObject.Find(name).GetComponent<UnityEngine.UI.Image>().sprite.name;

    /// <summary>
    /// Gaps and lands down the current level until it is passed.
    /// </summary>
    protected static void PassLevel()
    {
        int level = Game.levels[0].level;
        while (Game.levels[0].level == level)
        {
            Run(TopHasGap() ? "gap" : "land");
        }
    }

    /// <summary>
    /// Goes down until the top floor holds obstacles and the ball is in normal state.
    /// </summary>
    protected static void DownToObstacles()
    {
        while (Commands.Obstacles(Commands.TopFloor()).Count == 0 || Ball.PlayerState != PlayerState.NormalState)
        {
            Run(Ball.PlayerState == PlayerState.SpeedState || !TopHasGap() ? "land" : "gap");
        }
    }

    static bool TopHasGap()
    {
        foreach (Transform block in Commands.TopFloor().transform)
        {
            if (block.GetComponent<ScoreBlock>() != null)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Runs frames, as time passes, until done holds.
    /// </summary>
    protected static void Until(Func<bool> done)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!done())
        {
            Assert.True(watch.ElapsedMilliseconds < 5000, "timed out");
            Engine.Step();
            Thread.Sleep(5);
        }
    }

    /// <summary>
    /// Starts a leaderboard stand-in of this test's own and points the game at it.
    /// </summary>
    protected string Serve()
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        server = new RankServer(port, "POST_TOKEN_PLACEHOLDER");
        server.Start();
        string url = "http://127.0.0.1:" + port;
        Environment.SetEnvironmentVariable("RANK_SERVER_URL", url);
        return url;
    }
}
