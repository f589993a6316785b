/*
 * Talks to a leaderboard server over HTTP GET. One call fetches the list together with the
 * caller's own entry and hands them back as RankDatas; the other submits a score with a signed
 * token. Responses arrive through HttpClient callbacks, and only status codes 200 to 399 are acted
 * on. On any other status the list callback is never called and a submission logs nothing.
 */
using UnityEngine;
using LitJson;
using CI.HttpClient;
using System;

public class RankAPI
{
    public const string MineName = "sample_player";
    static string leaderboardName = "elix.jump.helix.crush.candy.fruit";
    // The server's base address; RANK_SERVER_URL points the game at another server.
    static string ServerUrl => Environment.GetEnvironmentVariable("RANK_SERVER_URL") ?? "https://leaderboard.example";
    /// <summary>
    /// 获取排行榜数据
    /// </summary>
    public static void GetListData(Action<RankDatas> callback)
    {
        string userId = "USER_ID_PLACEHOLDER";
        HttpClient client = new HttpClient();

        client.Get(new Uri(ServerUrl + "/get.fcg?" + "leaderboard=" + leaderboardName + "&uid=" + userId), HttpCompletionOption.AllResponseContent, (r) =>
        {
            var code = (int)r.StatusCode;
            if (code >= 200 && code < 400)
            {
                var json = JsonMapper.ToObject(r.ReadAsString());
                RankDatas rankDatas = new RankDatas();

                // The data array becomes RankItemDatas in server order; if data is not an array,
                // the list stays empty.
                JsonData dataJson = json["data"];

                if (dataJson.IsArray)
                {
                    for (int i = 0; i < dataJson.Count; i++)
                    {
                        JsonData rankData = dataJson[i];
                        rankDatas.RankItemDatas.Add(SplitRankDataJson(rankData));
                    }
                }

                // The caller's own entry; CalculateInRank then checks whether its name appears in
                // the list.
                rankDatas.MineRankItemData = SplitRankDataJson(json["mine"]);

                rankDatas.CalculateInRank();
                callback?.Invoke(rankDatas);
            }
        });
    }

    public static void SubmitRankItemData(RankItemData itemData)
    {
        string userId = "SUBMIT_USER_ID_PLACEHOLDER";
        string token = "POST_TOKEN_PLACEHOLDER";

        // The token sent is MD5Encode of the user id, score, leaderboard name and post token
        // joined in that order, lowercased.
        String md5Str =
            MD5Encode.Encode(userId + itemData.score + leaderboardName + token).ToLower();

        string url = ServerUrl + "/submit.fcg?uid=" + userId
            + "&name=" + Uri.EscapeDataString(itemData.name ?? string.Empty) + "&avatar=" + Uri.EscapeDataString(itemData.avatar ?? string.Empty) + "&score=" + itemData.score + "&leaderboard=" + leaderboardName + "&token=" + md5Str;


        HttpClient httpClient = new HttpClient();
        httpClient.Get(new Uri(url), HttpCompletionOption.AllResponseContent, (r) =>
         {
             var code = (int)r.StatusCode;
             if (code >= 200 && code < 400)
             {
                 Debug.Log("数据提交成功。。。");
             }
         });
    }


    static RankItemData SplitRankDataJson(JsonData rankData)
    {
        // Reads the capitalized fields Name, Avatar, Rank and Score from one entry object.
        string name = (string)rankData["Name"];
        string avatar = (string)rankData["Avatar"];

        int rank = (int)rankData["Rank"];

        int score = (int)rankData["Score"];

        return new RankItemData(name,avatar,rank,score);
    }
}
