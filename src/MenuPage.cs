/*
 * Main menu page. On each enable it reads the saved MAWO_Resurrection flag into
 * GameManager.Instance.IsMaWo and picks a title sprite to match. Its buttons open the level
 * select, open the introduction, or quit.
 */
using UnityEngine;

public class MenuPage : UIPage
{
    /// <summary>
    /// 开始游戏按钮
    /// </summary>
    private UIButton StartGameBtn;
    /// <summary>
    /// 游戏介绍按钮
    /// </summary>
    private UIButton IntroductionBtn;
    /// <summary>
    /// 退出游戏按钮
    /// </summary>
    private UIButton ExitBtn;
    /// <summary>
    /// 游戏标题图片
    /// </summary>
    private UISprite TitleBG;

    private void OnEnable()
    {
        TitleBG = transform.Find("TitleBG").GetComponent<UISprite>();
        // A missing key reads as 0, the same as a stored 0. Any nonzero value sets IsMaWo.
        int MAWO_Resurrection= PlayerPrefs.GetInt("MAWO_Resurrection", 0);
        if (MAWO_Resurrection == 0)
        {
            GameManager.Instance.IsMaWo = false;
            TitleBG.spriteName = "地牢逃生魔王主角原核无动画";
        }
        else
        {
            GameManager.Instance.IsMaWo = true;
            TitleBG.spriteName = "地牢逃生魔王主角无动画";
        }
    }

    void Start()
    {
        // Handlers are wired in Start, which runs once, so showing the menu again does not add
        // duplicate listeners.
        StartGameBtn = transform.Find("StartGameBtn").GetComponent<UIButton>();
        IntroductionBtn = transform.Find("IntroductionBtn").GetComponent<UIButton>();
        ExitBtn = transform.Find("ExitBtn").GetComponent<UIButton>();

        StartGameBtn.onClick.Add(new EventDelegate(OnStartGameBtnClick));
        IntroductionBtn.onClick.Add(new EventDelegate(OnIntroductionBtnClick));
        ExitBtn.onClick.Add(new EventDelegate(OnExitBtnClick));
    }

    private void OnStartGameBtnClick()
    {
        // ShowPage hides the menu by default before showing the level page.
        UIManager.Instance.ShowPage("LevelPanel");
    }
    private void OnIntroductionBtnClick()
    {
        UIManager.Instance.ShowPage("IntroductionPanel");
    }
    private void OnExitBtnClick()
    {
        //退出游戏
        Application.Quit();
    }


}
