/*
 * Data for the leaderboard: RankItemData is one entry, and RankDatas holds the list, the caller's
 * own entry and whether that entry is in the list.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class RankItemData
{
    public string name;
    public string avatar;
    public int rank;
    public int score;
    public RankItemData(string name, string avatar, int rank, int score)
    {
        this.name = name;
        this.avatar = avatar;
        this.rank = rank;
        this.score = score;
    }
}

/// <summary>
/// InRank is only correct after CalculateInRank has been called.
/// </summary>
public class RankDatas
{
    public List<RankItemData> RankItemDatas;
    public RankItemData MineRankItemData;

    public bool InRank;

    public RankDatas()
    {
        this.RankItemDatas=new List<RankItemData>();
    }

    /// <summary>
    /// Matches by name only, not by rank or score; a null own entry or list, or no match, leaves
    /// InRank false.
    /// </summary>
    public void CalculateInRank()
    {
        if (this.RankItemDatas!=null&&this.MineRankItemData!=null)
        {
            for (int i = 0; i < this.RankItemDatas.Count; i++)
            {
                if (this.RankItemDatas[i].name== this.MineRankItemData.name)
                {
                    this.InRank = true;
                    return;
                }
            }
        }
        this.InRank = false;
    }
}
