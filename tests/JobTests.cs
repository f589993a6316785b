/*
 * Plays the game through its scenes with text commands, each test from a fresh start given by
 * GameTest with its own settings file and captured console output. Open(level) saves the name Ann
 * and a level before starting, so the name prompt is skipped and that level is built; plain Open
 * keeps whatever is saved, which lets a test start again and check what persisted. Commands such
 * as touch, land, gap and obstacle act on the ball and the top floor, step lets frames run, and
 * the asserts read shown texts, sprites, saved GameData and the ball's state.
 */
using System.Linq;
using System.Net.Http;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test a job, played through the start's scenes and commands.
/// </summary>
public class JobTests : GameTest
{
    [Fact]
    public void LoadingBarFillsThenOpensTheGame()
    {
        // Engine.Start is called directly because Open would step on to the game scene and skip
        // the half-way check.
        Engine.Start("Loading");
        Run("step 50");
        // Compared to two decimal places, so 0.5 after 50 steps means the bar gains about 0.01 a
        // frame.
        Assert.Equal(0.5, Find<Slider>().value, 2);
        Assert.Equal("Loading", Engine.scene);
        // 101 steps in all: the bar is full after 100, and the scene change takes effect at the
        // end of a frame.
        Run("step 51");
        Assert.Equal("ball", Engine.scene);
        Assert.NotNull(Ball);
    }

    [Fact]
    public void NamePromptSavesTheTypedNameAndComesBackWhileItIsEmpty()
    {
        // Plain Open sets no name, so the saved name is empty and the prompt is shown.
        Open();
        Assert.NotNull(GameObject.Find("NameInput"));
        // Confirming with nothing typed still saves, giving the empty name, and closes the prompt.
        Run("click NameOK");
        Assert.Equal("", GameData.PlayerName);
        Assert.Null(GameObject.Find("NameInput"));
        // The name is still empty, so the next start asks again.
        Open();
        Run("type Zoe");
        Assert.Equal("Zoe", Shown("NameText"));
        Run("click NameOK");
        Assert.Equal("Zoe", GameData.PlayerName);
        // With a name saved, a new start shows no prompt.
        Open();
        Assert.Null(GameObject.Find("NameInput"));
    }

    [Fact]
    public void TouchStartsTheRound()
    {
        Open(1);
        // Before a touch the ball must stay where it is for five steps.
        float y = Ball.transform.position.y;
        Run("step 5");
        Assert.Equal(y, Ball.transform.position.y);
        Run("touch", "step 5");
        Assert.Null(GameObject.Find("Menu"));
        Assert.Null(GameObject.Find("Help"));
        Assert.Null(GameObject.Find("Best"));
        Assert.True(Ball.transform.position.y < y);
    }

    [Fact]
    public void ContactsWaitForAFallingBallAndABlockOfThatKind()
    {
        Open(1);
        // Before the touch the ball isn't falling, so landing is refused with a printed reason.
        Run("land");
        Assert.Contains("the ball isn't falling", output.ToString());
        // Level 1 holds no obstacle floors, and this top floor offers no gap either, so both
        // contacts are refused.
        Run("touch", "obstacle", "gap");
        Assert.Contains("the top floor has nothing for obstacle", output.ToString());
        Assert.Contains("the top floor has nothing for gap", output.ToString());
        // The refused contacts change nothing: level 1 keeps all 20 floors and the ball stays at
        // its start height of 1.5.
        Assert.Equal(20, Game.levels[0].observableFloors.Count);
        Assert.Equal(1.5f, Ball.transform.position.y);
    }

    [Fact]
    public void SwipeTurnsTheTowerWhichSlowsToAStopAfterRelease()
    {
        Open(1);
        Transform axis = GameObject.Find("LevelAxis").transform;
        Run("swipe 50");
        // The swipe turns the axis by -10 degrees, which reads back as 350 because angles wrap
        // into [0, 360).
        Assert.Equal(350f, axis.localEulerAngles.y, 3);
        Run("release 10", "step 1");
        // Mathf.DeltaAngle gives the signed shortest difference, so each step's turn is measured
        // without the wrap at 0 and 360.
        float first = Mathf.DeltaAngle(350f, axis.localEulerAngles.y);
        float at = axis.localEulerAngles.y;
        Run("step 1");
        float second = Mathf.DeltaAngle(at, axis.localEulerAngles.y);
        // Both turns are negative, so the tower keeps turning the same way, and the second is
        // smaller in size, so it slows.
        Assert.True(first < second && second < 0, $"{first} then {second}");
        Run("step 20");
        at = axis.localEulerAngles.y;
        Run("step 20");
        // Twenty steps apart the angle is unchanged, so by then the tower has stopped.
        Assert.Equal(at, axis.localEulerAngles.y);
    }

    [Fact]
    public void EnteringBuildsTheSavedLevelAndTheNextBelowIt()
    {
        Open(19);
        // The saved level and the one after it are built; levels 19 and 20 have 25 and 30 floors.
        Assert.Equal(new[] { 19, 20 }, Game.levels.Select(level => level.level));
        Assert.Equal(new[] { 25, 30 }, Game.levels.Select(level => level.observableFloors.Count));
        // Index 24 is the last of level 19's 25 floors; level 20's first floor must lie lower, so
        // the ball reaches it next.
        Assert.True(Game.levels[1].observableFloors[0].transform.position.y < Game.levels[0].observableFloors[24].transform.position.y);
    }

    [Fact]
    public void LandingBouncesResetsTheStreakPlaysTheJumpAndVibrates()
    {
        Open(2);
        Run("touch", "land", "gap");
        // One gap makes a streak of one, and the landing after it resets the streak to zero.
        Assert.Equal(1, Ball.continuousNumber);
        Run("land");
        Assert.Equal(0, Ball.continuousNumber);
        // Landing adds nothing: 2 is the score of the single gap at level 2.
        Assert.Equal("2", Shown("Score"));
        Assert.Equal("jump", SoundManager.Instance.soundEffect.clip.name);
        Assert.Contains("vibrate(15)", output.ToString());
        float y = Ball.transform.position.y;
        Run("step 5");
        // After the landing the ball bounces, so its height rises over the next five steps.
        Assert.True(Ball.transform.position.y > y);
    }

    [Fact]
    public void GapScoresTheLevelRemovesTheFloorAndTheThirdInARowGivesSpeed()
    {
        Open(2);
        Run("touch", "land", "gap");
        // A gap scores the level number, here 2.
        Assert.Equal("2", Shown("Score"));
        Assert.Equal(18, Game.levels[0].observableFloors.Count);
        Assert.Equal(0.1, Find<LevelInfo>().levelProgress.value, 3);
        Run("gap");
        Assert.Equal(PlayerState.NormalState, Ball.PlayerState);
        Run("gap");
        // Two gaps in a row leave the ball normal; the third gives speed state.
        Assert.Equal(PlayerState.SpeedState, Ball.PlayerState);
        // Three gaps at 2 points each make 6.
        Assert.Equal("6", Shown("Score"));
    }

    [Fact]
    public void LandingInSpeedStateBreaksTheFloorWithTheStreakBonus()
    {
        Open(2);
        Run("touch", "land", "gap", "gap", "gap", "land");
        Assert.Equal(PlayerState.NormalState, Ball.PlayerState);
        // Three floors fewer than the 18 left after the first gap, so the breaking landing also
        // takes a floor.
        Assert.Equal(15, Game.levels[0].observableFloors.Count);
        // 8 is two more than the 6 that three gaps give at level 2.
        Assert.Equal("8", Shown("Score"));
    }

    [Fact]
    public void ObstacleKillsAndTheBestScoreReachesTheLeaderboard()
    {
        // Serve starts this test's own leaderboard and points the game at it, so the submitted
        // score can be read back.
        string url = Serve();
        // Level 40 is deep enough to hold obstacle floors; level 1 holds none.
        Open(40);
        Run("touch");
        DownToObstacles();
        Run("obstacle", "step 1");
        Assert.NotNull(GameObject.Find("GameOver"));
        Assert.Equal(PlayerState.DeathState, Ball.PlayerState);
        float ball = Ball.transform.position.y;
        float camera = Camera.main.transform.position.y;
        // After death, twenty steps must move neither the ball nor the camera.
        Run("step 20");
        Assert.Equal(ball, Ball.transform.position.y);
        Assert.Equal(camera, Camera.main.transform.position.y);
        // Ann is the name Open(level) saved; as the only entry on this fresh board she must be
        // rank 1 with the best score.
        string entry = $"\"Name\":\"Ann\",\"Avatar\":\"1\",\"Rank\":1,\"Score\":{GameData.BestScore}";
        using HttpClient client = new HttpClient();
        // The submit runs in the background, so the board is polled until the entry shows or Until
        // fails after five seconds.
        Until(() => client.GetStringAsync($"{url}/get.fcg?leaderboard={Board}&uid=u").Result.Contains(entry));
    }

    [Fact]
    public void PassingALevelMovesOnSavesAndBuildsTheNext()
    {
        Open(1);
        Run("touch");
        // PassLevel gaps and lands until the top level changes, so level 1 is left behind here.
        PassLevel();
        Run("step 1");
        Assert.Equal("2", Shown("CurrentLevel"));
        Assert.Equal("3", Shown("NextLevel"));
        Assert.Equal(2, GameData.LastLevel);
        Assert.Equal(new[] { 2, 3 }, Game.levels.Select(level => level.level));
        Assert.Null(GameObject.Find("level 1"));
        // Passing a level vibrates for 35, where a landing vibrates for 15.
        Assert.Contains("vibrate(35)", output.ToString());
    }

    [Fact]
    public void LevelFiveUnlocksASkinAndThePreviewFreezesTheBall()
    {
        Open(4);
        Run("touch");
        PassLevel();
        // Thirty steps give the level change and the skin unlock time to take effect.
        Run("step 30");
        Assert.Equal(2, GameData.UnlockSkinLevel);
        Assert.Equal(1, GameData.SelectSkinIndex);
        // Skin 1 is selected by the unlock, and its floor skin and background are applied at once.
        Assert.Equal("floor 1", Scenes.floorSkin.name);
        Assert.Equal("background 1", Sprite("Background"));
        Run("click Preview");
        Assert.NotNull(GameObject.Find("SkinPopup"));
        // While the skin preview is open the ball's speed is 0, so it can't move.
        Assert.Equal(0, Ball.speed);
        Run("click SkinOK");
        Assert.Null(GameObject.Find("SkinPopup"));
        // Closing the preview puts back the ball's normal speed of 0.225.
        Assert.Equal(0.225f, Ball.speed);
    }

    [Fact]
    public void ResetAfterDeathStartsTheLevelAgain()
    {
        Open(40);
        Run("touch");
        DownToObstacles();
        // Reset is clicked straight after death, and one step lets the rebuilt level show.
        Run("obstacle", "click Reset", "step 1");
        Assert.Equal("0", Shown("Score"));
        Assert.Null(GameObject.Find("GameOver"));
        Assert.NotNull(GameObject.Find("Menu"));
        // Level 40 starts over: both levels built again with their 40 floors each.
        Assert.Equal(new[] { 40, 40 }, Game.levels.Select(level => level.observableFloors.Count));
        Assert.Equal(1.5f, Ball.transform.position.y);
        // The ball and camera are back at their start heights of 1.5 and 4.
        Assert.Equal(4f, Camera.main.transform.position.y);
        Assert.Equal(PlayerState.NormalState, Ball.PlayerState);
    }

    [Fact]
    public void AdButtonAfterDeathKeepsTheScore()
    {
        Open(40);
        Run("touch");
        DownToObstacles();
        Run("obstacle");
        string score = Shown("Score");
        Run("click Ad", "step 1");
        // DownToObstacles passes gap floors on its way, so the score before the revive is not 0.
        Assert.NotEqual("0", score);
        Assert.Equal(score, Shown("Score"));
        Assert.Null(GameObject.Find("GameOver"));
        // The revive keeps the score and the level but returns the ball to its start height.
        Assert.Equal(1.5f, Ball.transform.position.y);
    }

    [Fact]
    public void CameraFollowsTheBallDownAndNotUp()
    {
        Open(2);
        Run("touch", "land", "gap", "land", "step 5");
        float camera = Camera.main.transform.position.y;
        float ball = Ball.transform.position.y;
        // The camera starts at 4 and has followed the falling ball below that.
        Assert.True(camera < 4f);
        Run("step 10");
        Assert.True(Ball.transform.position.y > ball);
        // The ball rises on its bounce, yet the camera stays put: it only follows downward.
        Assert.Equal(camera, Camera.main.transform.position.y);
        Run("gap", "step 20");
        Assert.True(Camera.main.transform.position.y < camera);
    }

    [Fact]
    public void OneWayObstaclesTurnAndBackAndForthOnesTurnBack()
    {
        Open(40);
        // Gathers the obstacle blocks of every floor of both built levels, before any touch; they
        // turn on their own.
        ObstacleBlock[] obstacles = Find<GameLevelController>().levels.SelectMany(level => level.observableFloors).SelectMany(Commands.Obstacles).ToArray();
        ObstacleBlock oneWay = obstacles.First(block => block.obstacle.rotateType == RotateType.OneWay);
        ObstacleBlock round = obstacles.First(block => block.obstacle.rotateType == RotateType.Round);
        float start = oneWay.transform.localEulerAngles.y;
        Run("step 10");
        // A one-way obstacle turns 9 degrees in 10 steps, 0.9 a step, in whichever direction it
        // was set.
        Assert.Equal(9f, Mathf.Abs(Mathf.DeltaAngle(start, oneWay.transform.localEulerAngles.y)), 2);
        Assert.True(round.clockwise);
        Run("step 90");
        // After 90 more steps the back-and-forth obstacle has turned round.
        Assert.False(round.clockwise);
        float turned = round.transform.localEulerAngles.y;
        Run("step 1");
        // Having turned round, it now moves by -0.9 a step.
        Assert.Equal(-0.9f, Mathf.DeltaAngle(turned, round.transform.localEulerAngles.y), 2);
    }

    [Fact]
    public void OptionSlidesTheButtonsAndTheSettingsApplyOnTheNextStart()
    {
        Open(1);
        Option option = Find<Option>();
        Run("click Option", "step 20");
        // Opening the options slides the sound button's background out to x = -120 over the twenty
        // steps.
        Assert.Equal(-120f, option.soundImageBg.transform.localPosition.x);
        Run("click Sound", "click Shake");
        Assert.Equal(1, GameData.SoundState);
        Assert.Equal("sound off", Sprite("Sound"));
        Assert.Equal(0f, SoundManager.Instance.soundEffect.volume);
        Assert.Equal("vibration off", Sprite("Shake"));
        // Shake.optionType is static, so the setting is readable without finding the button.
        Assert.Equal(OptionType.close, Shake.optionType);
        Run("click Option", "step 20");
        Assert.Null(GameObject.Find("Sound"));
        // The second click hides the buttons and slides the background back to 0.
        Assert.Equal(0f, option.soundImageBg.transform.localPosition.x);
        // A new start with the same settings file must read the sound and shake choices back.
        Open();
        Assert.Equal("sound off", Find<Option>().soundImage.sprite.name);
        Assert.Equal(0f, SoundManager.Instance.soundEffect.volume);
        Run("click Option", "step 20", "click Sound");
        Assert.Equal("sound on", Sprite("Sound"));
        Assert.Equal(1f, SoundManager.Instance.soundEffect.volume);
        Run("touch", "land");
        // output holds all printed text since the test began, and nothing vibrated earlier here,
        // so the whole of it can be checked.
        Assert.DoesNotContain("vibrate", output.ToString());
    }

    [Fact]
    public async System.Threading.Tasks.Task RankScreenShowsTheRowsWithBadges()
    {
        string url = Serve();
        using HttpClient client = new HttpClient();
        // Four players are submitted straight to the server, in an order other than their ranking.
        foreach ((string uid, int score) in new[] { ("a", 30), ("b", 50), ("c", 10), ("d", 40) })
        {
            // The token is the lower-case MD5 of uid, score, board and the server's post token,
            // the same string Serve gave the server.
            string token = MD5Encode.Encode(uid + score + Board + "POST_TOKEN_PLACEHOLDER").ToLower();
            await client.GetStringAsync($"{url}/submit.fcg?uid={uid}&name={uid.ToUpper()}&avatar=&score={score}&leaderboard={Board}&token={token}");
        }
        Open(1);
        // The game fetches the list in the background at start; the screen is opened only once all
        // four rows have arrived.
        Until(() => GameData.rankDatas.RankItemDatas.Count == 4);
        Run("click Rank", "step 1");
        // Rows are sorted by score, highest first: B 50, D 40, A 30, C 10.
        Assert.Equal(new[] { "B", "D", "A", "C" }, Enumerable.Range(1, 4).Select(row => Shown($"Row{row} Name")));
        // The top three rows get gold, silver and bronze badges; the rest are plain.
        Assert.Equal(new[] { "gold", "silver", "bronze", "plain" }, Enumerable.Range(1, 4).Select(row => Sprite($"Row{row} Badge")));
        Assert.Equal("50", Shown("Row1 Score"));
        Run("click Back", "step 1");
        Assert.Equal("ball", Engine.scene);
    }

    [Fact]
    public void ThemeScreenLocksSkinsAndSelectsAnUnlockedOne()
    {
        // Set before Open, so the start finds skins 0 to 2 unlocked and skin 3 locked.
        GameData.UnlockSkinLevel = 3;
        Open(1);
        Run("click Theme", "step 1");
        Assert.Equal("Theme", Engine.scene);
        Assert.True(GameObject.Find("Skin2").GetComponent<Button>().interactable);
        // A locked skin's button can't be clicked, and its lock shows a question mark; an unlocked
        // skin shows no lock.
        Assert.False(GameObject.Find("Skin3").GetComponent<Button>().interactable);
        Assert.Equal("question", Sprite("Lock3"));
        Assert.Null(GameObject.Find("Lock2"));
        // The click on locked Skin3 changes nothing, so Skin2 ends up selected.
        Run("click Skin3", "click Skin2");
        Assert.Equal(2, GameData.SelectSkinIndex);
        Assert.Equal("selected", Sprite("Skin2"));
        Assert.Equal("normal", Sprite("Skin0"));
        // The chosen skin's background and obstacle skin apply at once, while still on the theme
        // screen.
        Assert.Equal("background 2", Sprite("Background"));
        Assert.Equal("obstacle 2", Scenes.obstacleSkin.name);
        Run("click Back", "step 1");
        Assert.Equal("ball", Engine.scene);
        // The game scene keeps the chosen background after going back.
        Assert.Equal("background 2", Sprite("Background"));
    }

    [Fact]
    public void NewStartResumesAtTheSavedLevelWithTheBestScore()
    {
        Open(1);
        Run("touch");
        PassLevel();
        // Plain Open keeps the saved name and level, so this is a new start of a game that left
        // level 1.
        Open();
        Assert.Equal("2", Shown("CurrentLevel"));
        // Passing level 1 scored 18, saved as the best score.
        Assert.Equal("BEST:18", Shown("Best"));
        Assert.Equal(new[] { 2, 3 }, Game.levels.Select(level => level.level));
    }
}
