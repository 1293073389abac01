/*
 * Win page that plays the win sound and sets its message and Next button from the level type and
 * ID. Its buttons save progress to the next level, then either return to the menu or start that
 * level. Level IDs run from 0 to 34 within a type, and the level after 34 is ID 0 of the next enum
 * value.
 */
using UnityEngine;

public class WinPage : UIPage
{
    private UILabel titleText;
    /// <summary>
    /// Found by path under WinBG on the first read and cached.
    /// </summary>
    private UILabel TitleText
    {
        get
        {
            if (titleText == null)
            {
                titleText = transform.Find("WinBG/TitleText").GetComponent<UILabel>();
            }
            return titleText;
        }
    }

    private UIButton menuBtn;
    private UIButton MenuBtn
    {
        get
        {
            if (menuBtn == null)
            {
                menuBtn = transform.Find("WinBG/MenuBtn").GetComponent<UIButton>();
                menuBtn.onClick.Add(new EventDelegate(OnMenuBtnClick));
            }
            return menuBtn;
        }
    }

    private UIButton nextBtn;
    private UIButton NextBtn
    {
        get
        {
            if (nextBtn == null)
            {
                nextBtn = transform.Find("WinBG/NextBtn").GetComponent<UIButton>();
                nextBtn.onClick.Add(new EventDelegate(OnNextBtnClick));
            }
            return nextBtn;
        }
    }

    private void OnMenuBtnClick()
    {
        //切换主菜单
        int currentLevelID = GameController.Instance.CurrentLevelID + 1;
        LevelType lt = GameController.Instance.CurrentLevelType;
        // For example, finishing HARD level 34 gives 35, which becomes ID 0 of the next enum
        // value, VERY_HARD. Finishing VERY_HARD 34 moves past VERY_HARD, so the save below is
        // skipped.
        if (currentLevelID > 34)
        {
            currentLevelID = 0;
            lt += 1;
        }
        // Progress is saved here, when the player leaves the page, not when the page appears. Past
        // VERY_HARD 34 there is no next level to save.
        if (lt <= LevelType.VERY_HARD)
        {
            GameSave.Save(lt, currentLevelID);
        }
        // ShowOnePage hides this page along with every other page except the menu.
        UIManager.Instance.ShowOnePage("MenuPanel");
    }

    private void OnNextBtnClick()
    {
        //切换到下一关卡
        int currentLevelID = GameController.Instance.CurrentLevelID + 1;
        LevelType lt = GameController.Instance.CurrentLevelType;
        // Uses the same rollover as the menu button. ShowThis hides Next for VERY_HARD 34, so this
        // button is not shown for the level that would roll past VERY_HARD.
        if (currentLevelID > 34)
        {
            currentLevelID = 0;
            lt += 1;
        }
        // Saving before loading unlocks the next level's button, which MinLevel rechecks through
        // GameSave when it is enabled.
        GameSave.Save(lt, currentLevelID);
        string curMinLevelData = LoadLevelData.Instance.GetMinLevelData(lt, currentLevelID);
        GameController.Instance.StartGame(currentLevelID, lt, curMinLevelData);
        // HideThis is called directly, so UIManager's current page is not changed here.
        HideThis();
    }

    public override void ShowThis()
    {
        base.ShowThis();
        AudioSource.PlayClipAtPoint(GameManager.Instance.GetWinAudioClip, Vector3.zero);
        LevelType lt  = GameController.Instance.CurrentLevelType;
        int curMinLevelID = GameController.Instance.CurrentLevelID;//0-34
        // Only the final level, VERY_HARD 34, hides Next and shows an ending message chosen by
        // IsMaWo. It returns before the shared messages below.
        if (lt == LevelType.VERY_HARD)
        {
            if (curMinLevelID == 34)
            {
                NextBtn.gameObject.SetActive(false);
                if (GameManager.Instance.IsMaWo)
                {
                    TitleText.text = "感谢你帮我逃出了这个鬼地方，当年勇者牺牲自身将我封印在这深渊地牢，让我饱受折磨，现在我回来了，世界终将是我的，哈。哈。哈~~~\n";
                }
                else
                {
                    TitleText.text = "请帮我收集所有的肢体！\n\n返回主页";
                }
                return;
            }
            else
            {
                NextBtn.gameObject.SetActive(true);
                if (GameManager.Instance.IsMaWo)
                {
                    TitleText.text = "魔王已完全复活！\n\n\n返回主页";
                }
                else
                {
                    TitleText.text = "逃生成功，请继续吧！\n\n\n返回主页";
                }
            }
        }
        else
        {
            // Every other level keeps Next visible and picks one of two messages by IsMaWo.
            NextBtn.gameObject.SetActive(true);
            if (GameManager.Instance.IsMaWo)
            {
                TitleText.text = "魔王已完全复活！\n\n\n返回主页";
            }
            else
            {
                TitleText.text = "逃生成功，请继续吧！\n\n\n返回主页";
            }
        }
    }

    public override void HideThis()
    {
        base.HideThis();
        // If neither button has been read yet, reading them here looks them up and wires their
        // handlers. Next is then made visible again so it is showing the next time the page opens,
        // and ShowThis hides it again when needed.
        if (nextBtn == null && menuBtn == null)
        {
            NextBtn.gameObject.SetActive(true);
            MenuBtn.gameObject.SetActive(true);
        }
        if (NextBtn.gameObject.activeSelf == false)
        {
            NextBtn.gameObject.SetActive(true);
        }
    }
}
