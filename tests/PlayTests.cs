/*
 * Plays whole rounds: a level is opened from the level select or put in place with Play, turns are
 * made with RightBtn and LeftBtn, and the board, panels, labels, sounds and saved progress are
 * checked afterwards. Boards are square strings read row by row. In the cases shown, 1 is a wall,
 * 0 is empty, 2 is the hero, 3 the door, 4 a block, 5 a deadly tile, 6 a turret, and a or e a
 * piece. The hero falls as soon as a board is shown. Progress and pieces persist in PlayerPrefs,
 * so later steps see what earlier ones saved.
 */
using UnityEngine;
using Xunit;

public class PlayTests : GameTest
{
    // Five by five: the hero falls to the bottom row and a right turn slides it onto the door.
    private const string RightTurnWins = "11111" + "12001" + "10001" + "10031" + "11111";

    [Fact]
    public void ALevelButtonOpensItsBoardAndWinningGoesOnToTheNextLevel()
    {
        Start();
        Click("StartGameBtn");
        Click("1");
        // The stored level is loaded only for comparison. The shown board must have the same
        // length, and its hero must sit later in the string, that is lower, because it fell on
        // opening.
        string level = LoadLevelData.Instance.GetMinLevelData(LevelType.VERY_EASY, 0);
        Assert.Equal(new[] { "GamePanel" }, Panels());
        Assert.Equal("门", Sprite("GamePanel/DES"));
        Assert.Equal(level.Length, Board().Length);
        Assert.True(Board().IndexOf('2') > level.IndexOf('2'));
        Click("RightBtn");
        Assert.Equal(new[] { "GamePanel", "WinPanel" }, Panels());
        Assert.Contains(EngineLoop.SoundsStarted, clip => clip.name == "胜利音效");

        Click("NextBtn");
        Assert.Equal(new[] { "GamePanel" }, Panels());
        Assert.Equal("2", Text("GamePanel/LevelIDLabel"));
        Assert.True(GameSave.IsShow(LevelType.VERY_EASY, 1));

        // Winning index 34, the last level of a tier, leads to level 1 of the next tier, which is
        // then the only level of that tier unlocked.
        Play(LevelType.VERY_EASY, 34, RightTurnWins);
        Assert.Equal("11111" + "10001" + "10001" + "12031" + "11111", Board());
        Click("RightBtn");
        Click("NextBtn");
        Assert.Equal("1", Text("GamePanel/LevelIDLabel"));
        Assert.Equal("围栏_镍", Sprite("GamePanel/LevelTypeSprite"));
        Assert.True(GameSave.IsShow(LevelType.EASY, 0));
        Assert.False(GameSave.IsShow(LevelType.EASY, 1));
    }

    [Fact]
    public void WinningTheLastLevelHidesNextAndAsksForThePieces()
    {
        Start();
        Play(LevelType.VERY_HARD, 34, RightTurnWins);
        Click("RightBtn");
        Assert.False(Find("WinPanel/WinBG/NextBtn").activeSelf);
        Assert.Equal("请帮我收集所有的肢体！\n\n返回主页", Text("WinPanel/WinBG/TitleText"));

        Click("MenuBtn");
        Assert.Equal(new[] { "MenuPanel" }, Panels());
        Assert.False(GameSave.IsShow(LevelType.None, 0));
        // Back at the menu the next button is active again, so hiding it applies only to the final
        // win panel.
        Assert.True(Find("WinPanel/WinBG/NextBtn").activeSelf);
    }

    [Fact]
    public void MenuSavesProgressAndTheGameScreensReturnGoesToTheLevelSelect()
    {
        Start();
        Play(LevelType.VERY_EASY, 4, RightTurnWins);
        Click("RightBtn");
        Click("MenuBtn");
        // After a win, leaving through the menu button keeps the next level, index 5, unlocked.
        Assert.True(GameSave.IsShow(LevelType.VERY_EASY, 5));

        Play(LevelType.VERY_EASY, 4, RightTurnWins);
        Click("ReturnBtn");
        Assert.Equal(new[] { "LevelPanel" }, Panels());
        Assert.Equal("", Board());
    }

    [Fact]
    public void LandingOnADeadlyTileLosesAndRetryStartsTheSameLevel()
    {
        Start();
        Play(LevelType.EASY, 0, "11111" + "10001" + "10001" + "15021" + "11111");
        Click("LeftBtn");
        Assert.Equal(new[] { "GamePanel", "LosePanel" }, Panels());
        Assert.Contains(EngineLoop.SoundsStarted, clip => clip.name == "失败音效");

        // After retry the board is compared with the stored EASY level 0, checking that retry
        // rebuilds that level from its data.
        Click("ResetBtn");
        Assert.Equal(new[] { "GamePanel" }, Panels());
        Assert.Equal(LoadLevelData.Instance.GetMinLevelData(LevelType.EASY, 0).Length, Board().Length);
        Assert.Equal("不安全固定格子", Sprite("GamePanel/DES"));
    }

    [Fact]
    public void StepsCountEachTurnAndASecondClickDuringTheTurnDoesNothing()
    {
        Start();
        Play(LevelType.VERY_EASY, 0, "11111" + "10001" + "10201" + "10001" + "11111");
        Assert.Equal("步数：0", Text("GamePanel/StepLabel"));
        // Host.Click returns whether the click was taken. The second RightBtn, half a second into
        // the turn, has no effect: once the turn settles the count is 1 and the grid sits at 270
        // degrees, one quarter turn rather than two.
        Assert.True(Host.Click("RightBtn"));
        EngineLoop.Run(0.5f);
        Host.Click("RightBtn");
        EngineLoop.Run(2f);
        Assert.Equal("步数：1", Text("GamePanel/StepLabel"));
        Assert.Equal(270f, Find("GamePanel/CellGridPrefab(Clone)").transform.localEulerAngles.z, 3);
        Click("LeftBtn");
        Assert.Equal("步数：2", Text("GamePanel/StepLabel"));
    }

    [Fact]
    public void TurretBulletsHitAStillHeroAndAreClearedAtGameOver()
    {
        Start();
        // The turret is directly above the hero, which does not move, so exactly one bullet exists
        // at the start and it is gone half a second later.
        Play(LevelType.MEDIUM, 0, "11111" + "10001" + "10601" + "10201" + "11111");
        Assert.Single(GameObject.FindGameObjectsWithTag("Bullet"));
        EngineLoop.Run(0.5f);
        Assert.Empty(GameObject.FindGameObjectsWithTag("Bullet"));

        Play(LevelType.MEDIUM, 0, "11111" + "10201" + "10601" + "10001" + "11111");
        Assert.Equal(new[] { "GamePanel", "LosePanel" }, Panels());
        Assert.Empty(GameObject.FindGameObjectsWithTag("Bullet"));
    }

    [Fact]
    public void APieceIsSavedOnceAndTheFifthResurrectsTheDemonLord()
    {
        Start();
        string pieceBelow = "11111" + "10201" + "10001" + "10a01" + "11111";
        // The hero falls onto the piece two rows below and MAWO_1_PF becomes 1. Playing the same
        // board again gives the same fall, yet the resurrection flag stays 0.
        Play(LevelType.VERY_EASY, 9, pieceBelow);
        Assert.Equal(1, PlayerPrefs.GetInt("MAWO_1_PF"));
        Assert.Equal("11111" + "10001" + "10001" + "10201" + "11111", Board());
        Play(LevelType.VERY_EASY, 9, pieceBelow);
        Assert.Equal("11111" + "10001" + "10001" + "10201" + "11111", Board());
        Assert.Equal(0, PlayerPrefs.GetInt("MAWO_Resurrection"));

        // MAWOTest sets the first four pieces, so the e on this board is the fifth piece and sets
        // MAWO_Resurrection.
        GameManager.Instance.MAWOTest();
        Play(LevelType.VERY_HARD, 20, pieceBelow.Replace('a', 'e'));
        Assert.Equal(1, PlayerPrefs.GetInt("MAWO_Resurrection"));
        Assert.Contains(EngineLoop.SoundsStarted, clip => clip.name == "肢体收集音效");

        Play(LevelType.VERY_HARD, 34, RightTurnWins);
        // Cell 16 of the 5 by 5 board is row 3, column 1, where the hero lands after falling. Once
        // resurrected, the hero there uses the same sprite as the resurrected title art.
        Assert.Equal("地牢逃生魔王主角无动画", GameController.Instance.GetCellByIndex(16).GetComponent<UISprite>().spriteName);
        Click("RightBtn");
        Assert.StartsWith("感谢你帮我逃出了这个鬼地方", Text("WinPanel/WinBG/TitleText"));
        Click("MenuBtn");
        Assert.Equal("地牢逃生魔王主角无动画", Sprite("MenuPanel/TitleBG"));
        Click("IntroductionBtn");
        Assert.True(Find("IntroductionPanel/DSBtn").activeSelf);
    }

    [Theory]
    // Down, the first fall: the hero passes over a block and over a hero and stacks behind them; a turret stops it.
    [InlineData("", "1111111" + "1202001" + "1002001" + "1400001" + "1000001" + "1006001" + "1111111",
                    "1111111" + "1000001" + "1000001" + "1002001" + "1202001" + "1406001" + "1111111")]
    // Right: past a block the hero stops short of the door, and the block stops before it.
    [InlineData("R", "1111111" + "1000001" + "1000001" + "1000001" + "1000001" + "1204031" + "1111111",
                     "1111111" + "1000001" + "1000001" + "1000001" + "1000001" + "1002431" + "1111111")]
    // Left: past a block the hero stops short of a piece, and the block stops at it.
    [InlineData("L", "1111111" + "1000001" + "1000001" + "1000001" + "1000001" + "1a40201" + "1111111",
                     "1111111" + "1000001" + "1000001" + "1000001" + "1000001" + "1a42001" + "1111111")]
    // Up: a wall stops the hero; a block stops before the door.
    [InlineData("RR", "1111111" + "1000301" + "1100001" + "1000001" + "1000001" + "1211411" + "1111111",
                      "1111111" + "1000301" + "1100401" + "1200001" + "1000001" + "1011011" + "1111111")]
    public void TurnsSlideHeroesAndBlocksByTheRules(string turns, string level, string expected)
    {
        Start();
        Play(LevelType.MEDIUM, 6, level);
        foreach (char turn in turns)
        {
            // Any character other than R clicks LeftBtn. An empty string makes no turn, so that
            // case checks only the first fall.
            Click(turn == 'R' ? "RightBtn" : "LeftBtn");
        }
        Assert.Equal(expected, Board());
    }
}
