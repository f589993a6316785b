// Stand-in for the game's leaderboard server. Usage: RankServer PORT [POST_TOKEN]
using System;
using System.Threading;

public static class Program
{
    public static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
        string postToken = args.Length > 1 ? args[1] : "POST_TOKEN_PLACEHOLDER";
        new RankServer(port, postToken).Start();
        Console.WriteLine($"Leaderboard stand-in on http://127.0.0.1:{port}");
        Thread.Sleep(Timeout.Infinite);
    }
}
