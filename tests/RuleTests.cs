/*
 * Checks the rules the game rests on without playing: difficulty tiers by level, floor and
 * obstacle counts per level, how a built level spends those counts, the MD5 digest, whether the
 * player is on the leaderboard, and which changes a collection reports. Most tests call the
 * factories directly; one opens level 40 to read a built level.
 */
using System.Linq;
using Xunit;

/// <summary>
/// The rules that the jobs rest on.
/// </summary>
public class RuleTests : GameTest
{
    [Fact]
    public void DifficultyTiersChangeEveryTenLevels()
    {
        // Levels 0 to 10 share tier 1; each later ten moves up one tier, so 91 is tier 10.
        Assert.IsType<Difficulty1>(DifficultyFactory.CreateDifficulty(0));
        Assert.IsType<Difficulty1>(DifficultyFactory.CreateDifficulty(10));
        Assert.IsType<Difficulty2>(DifficultyFactory.CreateDifficulty(11));
        Assert.IsType<Difficulty10>(DifficultyFactory.CreateDifficulty(91));
    }

    [Fact]
    public void FloorCountsGrowWithTheLevelAndRewardLevelsHoldNoObstacles()
    {
        // Levels 3, 8 and 13 are reward levels: no obstacle floors, with 20, 20 and 25 floors.
        foreach ((int level, int floors) in new[] { (3, 20), (8, 20), (13, 25) })
        {
            ObstacleConstitute reward = DifficultyFactory.CreateDifficulty(level).CreateObstacleConstitute();
            Assert.Equal(LevelType.Reward, reward.levelType);
            Assert.Equal(0, reward.GetObstacleFloorCount());
            Assert.Equal(floors, reward.GetTotalCount());
        }
        ObstacleConstitute first = DifficultyFactory.CreateDifficulty(1).CreateObstacleConstitute();
        // Level 1 is a normal level with 20 floors but none of them holding obstacles.
        Assert.Equal((LevelType.Nomarl, 0, 20), (first.levelType, first.GetObstacleFloorCount(), first.GetTotalCount()));
        // Past the cap the clamp gives its max: at most 116 of 120 floors hold obstacles, give or take rounding.
        ObstacleConstitute deep = DifficultyFactory.CreateDifficulty(200).CreateObstacleConstitute();
        // The deepest levels are built with 120 floors.
        Assert.Equal(120, deep.GetTotalCount());
        Assert.InRange(deep.GetObstacleFloorCount(), 115, 117);
    }

    [Fact]
    public void LevelObstaclesRunFromRoundToRoundAndSpendTheTierCounts()
    {
        // Round gives no obstacle at all, while Null gives one with an empty obstacle list.
        Assert.Null(ObstacleFactory.CreateObstacle(ObstacleLevel.Round));
        Assert.Empty(ObstacleFactory.CreateObstacle(ObstacleLevel.Null).obstacles);
        Open(40);
        LevelController level = Game.levels[0];
        ObstacleConstitute counts = level.obstacleConstitute;
        // There is one obstacle type per floor, null for a floor that holds none.
        Assert.Equal(counts.GetTotalCount(), level.obstacleTypes.Count);
        // The first and the last floor never hold obstacles.
        Assert.Null(level.obstacleTypes[0]);
        Assert.Null(level.obstacleTypes.Last());
        int easy = level.obstacleTypes.Count(type => type is EasyObstacle);
        int medium = level.obstacleTypes.Count(type => type is MediumObstacle);
        int higher = level.obstacleTypes.Count(type => type is HigherObstacle);
        int difficulty = level.obstacleTypes.Count(type => type is DifficultyObstacle);
        // No kind may be used more often than its tier count allows.
        Assert.InRange(easy, 0, counts.easyObstacleCount);
        Assert.InRange(medium, 0, counts.mediumObstacleCount);
        Assert.InRange(higher, 0, counts.higherObstacleCount);
        Assert.InRange(difficulty, 0, counts.difficultyObstacleCount);
        // About 30% are cut to empty floors and partly put back elsewhere.
        Assert.True(easy + medium + higher + difficulty > counts.GetObstacleFloorCount() / 2);
    }

    [Fact]
    public void Md5GivesTheUpperCaseDigest()
    {
        // The digest of abc, a well-known MD5 test value, in upper-case hex.
        Assert.Equal("900150983CD24FB0D6963F7D28E17F72", MD5Encode.Encode("abc"));
    }

    [Fact]
    public void InRankMatchesThePlayersNameInTheList()
    {
        RankDatas datas = new RankDatas { MineRankItemData = new RankItemData("Ann", "", 2, 5) };
        datas.RankItemDatas.Add(new RankItemData("Bob", "", 1, 9));
        datas.CalculateInRank();
        // Only Bob is listed, so Ann is not on the board.
        Assert.False(datas.InRank);
        datas.RankItemDatas.Add(new RankItemData("Ann", "", 2, 5));
        datas.CalculateInRank();
        // A listed entry with the player's name counts as being on the board.
        Assert.True(datas.InRank);
        datas.MineRankItemData = null;
        datas.CalculateInRank();
        // With no entry of the player's own, InRank is false rather than an error.
        Assert.False(datas.InRank);
    }

    [Fact]
    public void CollectionReportsRemovalsButNotClearing()
    {
        int removed = 0;
        CollectionItem<int> items = new CollectionItem<int> { 1, 2, 3 };
        items.RemoveAction = () => removed++;
        items.Remove(2);
        // Removing one item calls RemoveAction once.
        Assert.Equal(1, removed);
        items.Clear();
        // Clear removes the rest without calling RemoveAction.
        Assert.Equal(1, removed);
    }
}
