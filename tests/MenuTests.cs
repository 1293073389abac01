/*
 * Drives the main menu through the shared test base: each test starts the game, clicks buttons by
 * name and checks which panels are open, which sprites are shown and which objects are active. The
 * saved flag MAWO_Resurrection changes the title art and whether DSBtn is visible. The flag is
 * read when the game starts, so the tests set it, call EngineLoop.Reset and then Start again. The
 * level select test stores progress through GameSave and PlayerPrefs before starting, so the menu
 * builds its buttons from that saved state.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void StartShowsOnlyTheMenuWithTitleArtByTheResurrectionFlag()
    {
        Start();
        Assert.Equal(new[] { "MenuPanel" }, Panels());
        Assert.Equal("地牢逃生魔王主角原核无动画", Sprite("MenuPanel/TitleBG"));

        PlayerPrefs.SetInt("MAWO_Resurrection", 1);
        EngineLoop.Reset();
        Start();
        Assert.Equal("地牢逃生魔王主角无动画", Sprite("MenuPanel/TitleBG"));
    }

    [Fact]
    public void MenuButtonsOpenTheLevelSelectAndIntroductionAndExitQuits()
    {
        Start();
        Click("StartGameBtn");
        Assert.Equal(new[] { "LevelPanel" }, Panels());
        Click("ReturnBtn");
        Click("IntroductionBtn");
        Assert.Equal(new[] { "IntroductionPanel" }, Panels());
        Click("CloseBtn");
        Assert.Equal(new[] { "MenuPanel" }, Panels());

        // The handler is removed before the assertion so it does not stay attached to
        // Application.quitting for later tests.
        bool quit = false;
        System.Action onQuit = () => quit = true;
        Application.quitting += onQuit;
        Click("ExitBtn");
        Application.quitting -= onQuit;
        Assert.True(quit);
    }

    [Fact]
    public void DsButtonShowsOnResurrectionAndOpensDsbgWhoseCloseHidesIt()
    {
        Start();
        Click("IntroductionBtn");
        Assert.False(Find("IntroductionPanel/DSBtn").activeSelf);

        PlayerPrefs.SetInt("MAWO_Resurrection", 1);
        EngineLoop.Reset();
        Start();
        Click("IntroductionBtn");
        Click("DSBtn");
        Assert.True(Find("IntroductionPanel/DSBG").activeSelf);
        Click("DSBG/CloseBtn");
        Assert.False(Find("IntroductionPanel/DSBG").activeSelf);
        Assert.Equal(new[] { "IntroductionPanel" }, Panels());
    }

    [Fact]
    public void LevelSelectArrowsWrapThroughTheTiersAndButtonsFollowProgress()
    {
        // Saved index 2 in the first tier opens levels 1 to 3: the buttons at positions 0, 1 and 2
        // are enabled and the fourth, at position 3, is not.
        GameSave.Save(LevelType.VERY_EASY, 2);
        PlayerPrefs.SetInt("MAWO_1_PF", 1);
        Start();
        Click("StartGameBtn");
        Assert.Equal("地牢逃生魔王_披风", Sprite("LevelPanel/MAMO_1"));
        Assert.Null(Sprite("LevelPanel/MAMO_2"));

        Transform grid = Find("LevelPanel/VERY_EASY/LevelGrid").transform;
        UIButton[] buttons = Enumerable.Range(0, grid.childCount).Select(i => grid.GetChild(i).GetComponent<UIButton>()).ToArray();
        Assert.Equal(Enumerable.Range(1, 35).Select(i => i.ToString()), buttons.Select(b => b.transform.Find("Label").GetComponent<UILabel>().text));
        Assert.Equal(new[] { true, true, true, false }, buttons.Take(4).Select(b => b.isEnabled));

        // The arrows wrap. Left from VERY_EASY goes to VERY_HARD, and two rights then pass
        // VERY_EASY and land on EASY.
        Click("LeftArrowBtn");
        Assert.True(Find("LevelPanel/VERY_HARD").activeSelf);
        Assert.False(Find("LevelPanel/VERY_EASY").activeSelf);
        Click("RightArrowBtn");
        Click("RightArrowBtn");
        Assert.True(Find("LevelPanel/EASY").activeSelf);
        Assert.Equal("围栏_镍", Sprite("LevelPanel/EASY/LevelSprite"));
        Assert.Equal(35, Find("LevelPanel/EASY/LevelGrid").transform.childCount);

        Click("ReturnBtn");
        Assert.Equal(new[] { "MenuPanel" }, Panels());
    }
}
