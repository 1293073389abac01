/*
 * Level select page that shows one of five level-type containers at a time. The left and right
 * arrows cycle through them with wraparound, and a return button goes back to the menu. On each
 * enable it also reads saved MAWO flags from PlayerPrefs, copies them into GameManager.Instance,
 * and shows or clears four body-part sprites. currentLevelIndex survives hiding and reshowing, so
 * the page reopens on the last type viewed unless the return button has reset it to 0.
 */
using System.Collections.Generic;
using UnityEngine;

public class UILevelPage : UIPage
{

    /// <summary>
    /// 从左向右滑动翻页的按钮
    /// </summary>
    private UIButton LeftArrowBtn;
    /// <summary>
    /// 从右向左滑动翻页的按钮
    /// </summary>
    private UIButton RightArrowBtn;
    /// <summary>
    /// 返回主菜单按钮
    /// </summary>
    private UIButton ReturnBtn;
    /// <summary>
    /// A scratch variable reused in Start for each lookup; only the list keeps the references.
    /// </summary>
    private GameObject levelGameObject;
    /// <summary>
    /// Filled in Start in the order VERY_EASY, EASY, MEDIUM, HARD, VERY_HARD, so an index selects
    /// that type's container.
    /// </summary>
    private List<GameObject> levelGameObjectArray = new List<GameObject>();
    /// <summary>
    /// 当前显示的关卡类型序号{0,1,2,3,4},分别对应五种类型的关卡
    /// </summary>
    private int currentLevelIndex = 0;
    //*********************************
    private UISprite MAMO_1;
    private UISprite MAMO_2;
    private UISprite MAMO_3;
    private UISprite MAMO_4;

#region 此方面显示地牢魔王的身体部位，与游戏关卡无任何关系
    /// <summary>
    /// The sprites are looked up again on every enable, so the latest saved flags are shown
    /// whenever the page becomes active.
    /// </summary>
    private void OnEnable()
    {
        MAMO_1 = transform.Find("MAMO_1").GetComponent<UISprite>();
        MAMO_2 = transform.Find("MAMO_2").GetComponent<UISprite>();
        MAMO_3 = transform.Find("MAMO_3").GetComponent<UISprite>();
        MAMO_4 = transform.Find("MAMO_4").GetComponent<UISprite>();
        ShowMAWOLimb();
    }
    private void ShowMAWOLimb()
    {
        // With no default given, a missing key reads as 0. Any nonzero value clears all four
        // sprites and returns early, leaving the GameManager part flags as they were.
        int MAWO_RESURRECTION = PlayerPrefs.GetInt("MAWO_Resurrection");
        if (MAWO_RESURRECTION != 0)
        {
            MAMO_1.spriteName = null;
            MAMO_2.spriteName = null;
            MAMO_3.spriteName = null;
            MAMO_4.spriteName = null;
            return;
        }
        // Each key missing from PlayerPrefs counts as 0.
        int MAWO_1_PF = PlayerPrefs.GetInt("MAWO_1_PF", 0);
        int MAWO_2_J = PlayerPrefs.GetInt("MAWO_2_J", 0);
        int MAWO_3_S = PlayerPrefs.GetInt("MAWO_3_S", 0);
        int MAWO_4_ST = PlayerPrefs.GetInt("MAWO_4_ST", 0);
        int MAWO_5_T = PlayerPrefs.GetInt("MAWO_5_T", 0);

        // For each part, a flag of 0 sets the matching GameManager field to false and empties its
        // sprite. A nonzero flag sets the field to true and names a sprite. MAWO_5_T has no sprite
        // here and only sets its flag.
        if (MAWO_1_PF == 0)
        {
            GameManager.Instance.MAWO_1_PF = false;
            MAMO_1.spriteName = null;
        }
        else
        {
            GameManager.Instance.MAWO_1_PF = true;
            MAMO_1.spriteName = "地牢逃生魔王_披风";
        }
        if (MAWO_2_J == 0)
        {
            GameManager.Instance.MAWO_2_J = false;
            MAMO_2.spriteName = null;
        }
        else
        {
            GameManager.Instance.MAWO_2_J = true;
            MAMO_2.spriteName = "地牢逃生魔王_脚";
        }
        if (MAWO_3_S == 0)
        {
            GameManager.Instance.MAWO_3_S = false;
            MAMO_3.spriteName = null;
        }
        else
        {
            GameManager.Instance.MAWO_3_S = true;
            MAMO_3.spriteName = "地牢逃生魔王_手";
        }
        if (MAWO_4_ST == 0)
        {
            GameManager.Instance.MAWO_4_ST = false;
            MAMO_4.spriteName = null;
        }
        else
        {
            GameManager.Instance.MAWO_4_ST = true;
            MAMO_4.spriteName = "地牢逃生魔王_身体";
        }
        if (MAWO_5_T == 0)
        {
            GameManager.Instance.MAWO_5_T = false;
        }
        else
        {
            GameManager.Instance.MAWO_5_T = true;
        }
    }
#endregion

    void Start()
    {
        // Child names must match exactly, and the order of insertion defines indices 0 to 4.
        levelGameObject = transform.Find("VERY_EASY").gameObject;
        levelGameObjectArray.Add(levelGameObject);
        levelGameObject = transform.Find("EASY").gameObject;
        levelGameObjectArray.Add(levelGameObject);
        levelGameObject = transform.Find("MEDIUM").gameObject;
        levelGameObjectArray.Add(levelGameObject);
        levelGameObject = transform.Find("HARD").gameObject;
        levelGameObjectArray.Add(levelGameObject);
        levelGameObject = transform.Find("VERY_HARD").gameObject;
        levelGameObjectArray.Add(levelGameObject);
        //-----------
        LeftArrowBtn = transform.Find("LeftArrowBtn").GetComponent<UIButton>();
        RightArrowBtn = transform.Find("RightArrowBtn").GetComponent<UIButton>();
        ReturnBtn = transform.Find("ReturnBtn").GetComponent<UIButton>();
        LeftArrowBtn.onClick.Add(new EventDelegate(OnLeftArrowClick));
        RightArrowBtn.onClick.Add(new EventDelegate(OnRightArrowClick));
        ReturnBtn.onClick.Add(new EventDelegate(OnReturnBtnClick));
        // Shows the container at index 0 at first and hides the others.
        ShowCurrentLevel(currentLevelIndex);
    }
    /// <summary>
    /// 点击向左滑动切换到上一个类型的小关卡
    /// </summary>
    private void OnLeftArrowClick()
    {
        // At index 0 the left arrow wraps to the last container, and ShowCurrentLevel stores that
        // index; for example, 0 becomes 4.
        if (currentLevelIndex > 0)
        {
            currentLevelIndex -= 1;
            ShowCurrentLevel(currentLevelIndex);
        }
        else if (currentLevelIndex == 0)
        {
            ShowCurrentLevel(levelGameObjectArray.Count - 1);
        }
    }
    /// <summary>
    /// 点击向右滑动切换到下一个类型的小关卡
    /// </summary>
    public void OnRightArrowClick()
    {
        // At the last index the right arrow wraps to the first container; for example, 4 becomes
        // 0.
        if (currentLevelIndex < levelGameObjectArray.Count - 1)
        {
            currentLevelIndex += 1;
            ShowCurrentLevel(currentLevelIndex);
        }
        else if (currentLevelIndex == levelGameObjectArray.Count - 1)
        {
            ShowCurrentLevel(0);
        }
    }

    private void OnReturnBtnClick()
    {
        // Reset before leaving so the next visit starts at the first type.
        currentLevelIndex = 0;
        UIManager.Instance.ShowPage("MenuPanel", true);
    }

    /// <summary>
    ///显示当前关卡类型
    /// </summary>
    /// <param name="currentLevelIndex">当前使用的关卡序号</param>
    private void ShowCurrentLevel(int currentLevelIndex)
    {
        // Exactly one container stays active. A value outside 0 to Count - 1 hides them all and
        // leaves the stored index unchanged. The parameter shadows the field, which is why the
        // field is written through this.
        for (int i = 0; i < levelGameObjectArray.Count; i++)
        {
            if (i == currentLevelIndex)
            {
                //激活小关卡容器
                levelGameObjectArray[i].SetActive(true);
                //更换关卡类型
                this.currentLevelIndex = currentLevelIndex;
            }
            else
            {
                levelGameObjectArray[i].SetActive(false);
            }
        }
    }

    public override void ShowThis()
    {
        base.ShowThis();
        // The list is empty until Start fills it, so a show before then is skipped and Start
        // displays the container itself.
        if (levelGameObjectArray != null && levelGameObjectArray.Count > 0)
        {
            ShowCurrentLevel(currentLevelIndex);
        }
    }
    public override void HideThis()
    {
        base.HideThis();
    }    
}
