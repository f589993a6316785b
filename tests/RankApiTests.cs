/*
 * Checks the leaderboard client against this test's own server: a submitted score comes back
 * parsed, and a failing request never calls its callback. Both calls run in the background, so the
 * test waits on printed output or on the callback itself.
 */
using System.Threading;
using Xunit;

public class RankApiTests : GameTest
{
    [Fact]
    public void ListComesBackParsedWithTheSubmittedScoreAndAFailedStatusCallsNothing()
    {
        string url = Serve();
        Open(1);
        RankAPI.SubmitRankItemData(new RankItemData("Kim", "k", 0, 77));
        // Waits for the line the game prints when the submit succeeds.
        Until(() => output.ToString().Contains("数据提交成功"));
        RankDatas datas = null;
        RankAPI.GetListData(loaded => datas = loaded);
        Until(() => datas != null);
        RankItemData kim = datas.RankItemDatas[0];
        Assert.Equal(("Kim", "k", 1, 77), (kim.name, kim.avatar, kim.rank, kim.score));
        // Ann, the name Open saved, is not on the board, so her own row has rank 0 and InRank is
        // false.
        Assert.Equal(0, datas.MineRankItemData.rank);
        Assert.False(datas.InRank);

        // A path the server lacks makes the request fail with an error status.
        System.Environment.SetEnvironmentVariable("RANK_SERVER_URL", url + "/missing");
        bool called = false;
        RankAPI.GetListData(loaded => called = true);
        // Fifty steps, with pauses, give the failed request time to return before checking that
        // the callback stayed silent.
        for (int i = 0; i < 50; i++)
        {
            Run("step 1");
            Thread.Sleep(10);
        }
        Assert.False(called);
    }
}
