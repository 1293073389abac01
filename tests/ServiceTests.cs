/*
 * Checks the ad button, its daily quota kept in PlayerPrefs, the banner and the background music
 * once the game has started. The quota is stored in UnityAdCount and the day of its last refill in
 * UnityAdToday. A restart reads both again.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class ServiceTests : GameTest
{
    private static Text InformationText
    {
        // transform.Find also reaches inactive children, so the text is found whether or not the
        // box is showing.
        get { return GameObject.Find("Canvas").transform.Find("InformationBox/Text").GetComponent<Text>(); }
    }

    [Fact]
    public void TheAdButtonIsReadyAndEachPressSpendsOneOfTheDaysSixViews()
    {
        Start();
        Assert.True(GameObject.Find("ADBtn").GetComponent<Button>().interactable);
        Assert.Equal(6, PlayerPrefs.GetInt("UnityAdCount"));

        Click("ADBtn");
        Assert.Equal(5, PlayerPrefs.GetInt("UnityAdCount"));
        Assert.Equal("谢谢观看，送您一些小奖励，祝你游戏愉快！", InformationText.text);
        Assert.NotNull(GameObject.Find("InformationBox"));

        PlayerPrefs.SetInt("UnityAdCount", 0);
        Click("ADBtn");
        Assert.Equal("不好意思哦，每天最多只能观看6次广告哦！", InformationText.text);
    }

    [Fact]
    public void TheQuotaRefillsOnANewDayAfterOneOClock()
    {
        // Day % 28 + 1 never equals today's day of the month: day 28 gives 1 and day 5 gives 6.
        // The start therefore sees a new day.
        PlayerPrefs.SetInt("UnityAdToday", DateTime.Now.Day % 28 + 1);
        PlayerPrefs.SetInt("UnityAdCount", 0);
        bool afterOne = DateTime.Now.Hour >= 1;
        Start();
        Assert.Equal(afterOne ? 6 : 0, PlayerPrefs.GetInt("UnityAdCount"));

        // After a refill, a press followed by a restart on the same day leaves 5, so the second
        // start does not refill again.
        EngineLoop.Reset();
        Start();
        Click("ADBtn");
        EngineLoop.Reset();
        Start();
        Assert.Equal(afterOne ? 5 : 0, PlayerPrefs.GetInt("UnityAdCount"));
    }

    [Fact]
    public void TheBannerShowsAtTheTopCentreOnceReady()
    {
        Start();
        Assert.Equal("159753", Advertisement.Banner.ShownPlacement);
        Assert.Equal(BannerPosition.TOP_CENTER, Advertisement.Banner.Position);
    }

    [Fact]
    public void MusicPlaysATrackAndAnotherFollowsWhenItEnds()
    {
        Start();
        AudioSource bgm = GameObject.Find("BGM").GetComponent<AudioSource>();
        Assert.True(bgm.isPlaying);
        Assert.Contains(bgm.clip.name, new[] { "1", "2", "3" });
        EngineLoop.SoundsStarted.Clear();
        // Running for the clip's length ends it. Exactly one new start must follow, and it must be
        // of the clip now assigned.
        EngineLoop.Run(bgm.clip.length);
        Assert.True(bgm.isPlaying);
        Assert.Equal(new[] { bgm.clip }, EngineLoop.SoundsStarted.ToArray());
    }
}
