/*
 * Forwards a leaderboard fetch to RankAPI and keeps the latest result; a second call made before
 * the first reply replaces the stored callback.
 */
using System;
public class RankModule
{
    RankDatas _datas;
    Action<RankDatas> _action;
    public void GetListData(Action<RankDatas> rankDatasActions)
    {
        _action = rankDatasActions;
        RankAPI.GetListData(Refresh);
    }

    void Refresh(RankDatas datas)
    {
        _datas = datas;
        _action?.Invoke(datas);
    }
}
