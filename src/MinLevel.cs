/*
 * A single level button in a level-type grid. It stores its index, type and map string, labels
 * itself with the index plus one, and is enabled only when GameSave allows that level. Clicking it
 * switches to the game page and starts that level through GameController.
 */
using UnityEngine;

public class MinLevel : MonoBehaviour
{
    /// <summary>
    /// 用于显示当前小关卡的序号
    /// </summary>
    private UILabel levelLabel;
    private UILabel LevelLabel
    {
        get
        {
            if (levelLabel == null)
            {
                levelLabel = transform.Find("Label").GetComponent<UILabel>();
            }
            return levelLabel;
        }
    }

    private UIButton thisBtn;
    /// <summary>
    /// The first read fetches the button and attaches OnBtnClick, so the handler is added once
    /// however often the property is read.
    /// </summary>
    private UIButton ThisBtn
    {
        get
        {
            if (thisBtn == null)
            {
                thisBtn = GetComponent<UIButton>();
                //为身上的UIButton组件的Callback添加响应事件
                thisBtn.onClick.Add(new EventDelegate(OnBtnClick));
            }
            return thisBtn;
        }
    }

    //==========当前关卡信息存储===============
    /// <summary>
    /// 当前小关卡ID
    /// </summary>
    private int currentMinLevelIndex = -1;

    /// <summary>
    /// 当前小关卡地图数据
    /// </summary>
    private string currentMinLevelData = string.Empty;

    /// <summary>
    /// 当前小关卡地图类型
    /// </summary>
    private LevelType currentMinLevelType = LevelType.None;

    //************************************
    /// <summary>
    /// 传入小关卡信息
    /// </summary>
    /// <param name="curLevelID">小关卡ID</param>
    /// <param name="curLevelType">小关卡地图关卡类型</param>
    /// <param name="curLevelData">小关卡地图数据</param>
    public void SetCurrentMinLevelInfo(int curLevelID, LevelType curLevelType, string curLevelData)
    {
        this.currentMinLevelIndex = curLevelID;
        this.currentMinLevelData = curLevelData;
        this.currentMinLevelType = curLevelType;
        // Index 0 is labelled 1.
        LevelLabel.text = (currentMinLevelIndex + 1).ToString();
        //根据GameSave类的信息，设置小关卡按钮是否有效
        ThisBtn.isEnabled = GameSave.IsShow(currentMinLevelType, currentMinLevelIndex);
    }

    /// <summary>
    /// 小关卡按钮响应方法
    /// </summary>
    private void OnBtnClick()
    {
        //隐藏关卡选择界面，进入关卡游戏界面
        UIManager.Instance.ShowPage("GamePanel", true);
        //加载当前要显示关卡的信息
        GameController.Instance.StartGame(currentMinLevelIndex, currentMinLevelType, currentMinLevelData);
    }

    /// <summary>
    /// When the button is first instantiated, this runs before SetCurrentMinLevelInfo and asks
    /// GameSave about index -1 and type None. SetCurrentMinLevelInfo then applies the real state.
    /// </summary>
    private void OnEnable()
    {
        //物体显示时再执行依次小关卡是否处于能被点击状态，以应对刚刚玩完新解锁的小关卡的情况
        ThisBtn.isEnabled = GameSave.IsShow(currentMinLevelType, currentMinLevelIndex);
    }
}
