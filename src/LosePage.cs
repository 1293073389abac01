/*
 * Lose page offering a return to the menu or a restart of the level just lost; it plays the lose
 * sound when shown.
 */
using UnityEngine;

public class LosePage : UIPage
{
    /// <summary>
    /// The button is found and wired on the first read of the property, which attaches its click
    /// handler once per page instance.
    /// </summary>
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

    private UIButton resetBtn;
    private UIButton ResetBtn
    {
        get
        {
            if (resetBtn == null)
            {
                resetBtn = transform.Find("WinBG/ResetBtn").GetComponent<UIButton>();
                resetBtn.onClick.Add(new EventDelegate(OnResetBtnClick));
            }
            return resetBtn;
        }
    }

    private void OnMenuBtnClick()
    {
        UIManager.Instance.ShowOnePage("MenuPanel");
    }

    private void OnResetBtnClick()
    {
        //重置游戏
        int levelID = GameController.Instance.CurrentLevelID;
        LevelType lt = GameController.Instance.CurrentLevelType;
        // Reloads the same type and ID from LoadLevelData and restarts the level through
        // GameController before hiding, so the map is rebuilt from its stored text.
        string curMinLevelData = LoadLevelData.Instance.GetMinLevelData(lt, levelID);
        GameController.Instance.StartGame(levelID, lt, curMinLevelData);
        HideThis();
    }
    public override void HideThis()
    {
        base.HideThis();
        // Both fields are still null only if neither property has been read yet. Reading them here
        // performs the lookup and handler wiring, then makes both buttons visible.
        if (resetBtn == null && menuBtn == null)
        {
            ResetBtn.gameObject.SetActive(true);
            MenuBtn.gameObject.SetActive(true);
        }
    }

    public override void ShowThis()
    {
        base.ShowThis();
        // PlayClipAtPoint plays a one-shot sound at the world origin, independent of this page's
        // own objects.
        AudioSource.PlayClipAtPoint(GameManager.Instance.GetLoseAudioClip, Vector3.zero);
    }
}
