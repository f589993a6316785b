// Stand-in for the game's leaderboard server: get.fcg and submit.fcg on 127.0.0.1, data kept in memory.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

public class RankServer
{
    readonly HttpListener listener = new HttpListener();
    readonly string postToken;
    readonly Dictionary<string, Dictionary<string, (string name, string avatar, int score)>> boards =
        new Dictionary<string, Dictionary<string, (string name, string avatar, int score)>>();

    public RankServer(int port, string postToken)
    {
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        this.postToken = postToken;
    }

    public void Start()
    {
        listener.Start();
        Task.Run(Serve);
    }

    public void Stop()
    {
        listener.Close();
    }

    async Task Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try
            {
                context = await listener.GetContextAsync();
            }
            catch (Exception)
            {
                return;
            }
            int status = 404;
            string body = "";
            NameValueCollection query = context.Request.QueryString;
            lock (boards)
            {
                if (context.Request.HttpMethod == "GET" && context.Request.Url.AbsolutePath == "/get.fcg")
                {
                    status = 200;
                    body = List(query["leaderboard"] ?? "", query["uid"] ?? "");
                }
                else if (context.Request.HttpMethod == "GET" && context.Request.Url.AbsolutePath == "/submit.fcg")
                {
                    status = Submit(query);
                }
            }
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            try
            {
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception)
            {
                // The game went away before the answer; the next request is served all the same.
            }
        }
    }

    Dictionary<string, (string name, string avatar, int score)> Board(string name)
    {
        if (!boards.TryGetValue(name, out var board))
        {
            board = boards[name] = new Dictionary<string, (string name, string avatar, int score)>();
        }
        return board;
    }

    /// <summary>
    /// The board's top 10, highest score first, and the uid's own entry with its rank (rank 0 where it
    /// has none).
    /// </summary>
    string List(string leaderboard, string uid)
    {
        var ranked = Board(leaderboard).OrderByDescending(entry => entry.Value.score)
            .Select((entry, i) => (uid: entry.Key, item: new { Name = entry.Value.name, Avatar = entry.Value.avatar, Rank = i + 1, Score = entry.Value.score }))
            .ToList();
        var mine = ranked.Where(entry => entry.uid == uid).Select(entry => entry.item).FirstOrDefault()
            ?? new { Name = "", Avatar = "", Rank = 0, Score = 0 };
        return JsonSerializer.Serialize(new { data = ranked.Take(10).Select(entry => entry.item), mine });
    }

    /// <summary>
    /// The token is the lower-case MD5 of uid, score, leaderboard and the post token; the uid's best
    /// score is kept.
    /// </summary>
    int Submit(NameValueCollection query)
    {
        string sign = query["uid"] + query["score"] + query["leaderboard"] + postToken;
        if (Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(sign))).ToLowerInvariant() != query["token"])
        {
            return 403;
        }
        if (!int.TryParse(query["score"], out int score))
        {
            return 400;
        }
        var board = Board(query["leaderboard"] ?? "");
        if (!board.TryGetValue(query["uid"] ?? "", out var best) || score >= best.score)
        {
            board[query["uid"] ?? ""] = (query["name"] ?? "", query["avatar"] ?? "", score);
        }
        return 200;
    }
}
