/*
 * Builds the panel for one level type. It sets the panel sprite from levelType, then fills its
 * grid with one button per level, giving each its index, type and map string from LoadLevelData.
 */
using UnityEngine;

public class MaxLevel : MonoBehaviour
{
    //最大关卡里小关卡排版容器
    private UIGrid LevelGrid;

    //最大关卡的精灵图片
    private UISprite LevelSprite;

    //最大关卡里的预制小关卡物体
    private GameObject minLevel;

    //关卡类型
    public LevelType levelType = LevelType.None;

    /// <summary>
    /// 关卡名，无实际意义，无论是哪种关卡类型都是显示假名，只是作为最大关卡
    /// 里的三级关卡类型的名字，控制旗下图标预制物体显示特征UISprite的显示，这样
    /// 不同类型的小关卡就可以复用预制，避免为每种关卡都创建一个小关卡的预制所带来的冗余
    /// </summary>
    private string levelName = string.Empty;

    void Start()
    {
        // Runs first because CreateMinLevel reuses the levelName set here.
        SwitchLevelType();
        CreateMinLevel();
    }

    /// <summary>
    /// 转换最大关卡显示类型外观
    /// </summary>
    private void SwitchLevelType()
    {
        //最大关卡的精灵图片
        LevelSprite = transform.Find("LevelSprite").GetComponent<UISprite>();
        // levelType is public, so it is set per panel. None leaves levelName empty, which then
        // becomes the sprite name.
        switch (levelType)
        {
            case LevelType.VERY_EASY:
                levelName = "围栏_铁";
                break;
            case LevelType.EASY:
                levelName = "围栏_镍";
                break;
            case LevelType.MEDIUM:
                levelName = "围栏_岩";
                break;
            case LevelType.HARD:
                levelName = "围栏_土";
                break;
            case LevelType.VERY_HARD:
                levelName = "围栏_木";
                break;
        }
        //最大关卡的显示图片
        LevelSprite.spriteName = levelName;
    }

    /// <summary>
    /// 创建并显示小关卡
    /// </summary>
    private void CreateMinLevel()
    {
        LevelGrid = transform.Find("LevelGrid").GetComponent<UIGrid>();
        
        //加载预制的小关卡物体
        minLevel = Resources.Load<GameObject>("Prefabs/MinLevel");
        //设置小关卡显示图片
        minLevel.GetComponent<UISprite>().spriteName = levelName;
        //将所有小关卡显示到LevelGrid的UIGrid排版容器里
        for (int i = 0; i < Global.MinLevelNumber; i++)
        {
            GameObject go= NGUITools.AddChild(LevelGrid.gameObject, minLevel);
            string curLevelData = LoadLevelData.Instance.GetMinLevelData(levelType, i);
            go.GetComponent<MinLevel>().SetCurrentMinLevelInfo(i, levelType, curLevelData);
        }
        // Lays out the children added above in the grid.
        LevelGrid.repositionNow = true;
        LevelGrid.Reposition();
    }
}
