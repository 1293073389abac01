/*
 * Loads the map text for every level type at startup and returns one level's map string by type
 * and index. Each type's text resource, named after the enum value, is split on '@'. The first
 * Global.MinLevelNumber pieces are trimmed and stored under keys 0 upward. Instance is set in
 * Awake, so callers such as MaxLevel and the reset and next buttons depend on this object having
 * woken first.
 */
using System.Collections.Generic;
using UnityEngine;

public class LoadLevelData : MonoBehaviour
{

    #region 关卡数据保存

    /// <summary>
    /// 非常简单的地图数据
    /// </summary>
    private Dictionary<int, string> veryEasyLevelDataDic = new Dictionary<int, string>();

    /// <summary>
    /// 简单的地图数据
    /// </summary>
    private Dictionary<int, string> easyLevelDataDic = new Dictionary<int, string>();

    /// <summary>
    /// 中等的地图数据
    /// </summary>
    private Dictionary<int, string> mediumLevelDataDic = new Dictionary<int, string>();

    /// <summary>
    /// 难的地图数据
    /// </summary>
    private Dictionary<int, string> hardLevelDataDic = new Dictionary<int, string>();

    /// <summary>
    /// 非常难的地图数据
    /// </summary>
    private Dictionary<int, string> veryHardLevelDataDic = new Dictionary<int, string>();
    /// <summary>
    /// 所有游戏关卡的字典数据
    /// </summary>
    private Dictionary<LevelType, Dictionary<int, string>> levelAllDataDic = new Dictionary<LevelType, Dictionary<int, string>>();

    #endregion

    #region 单例
    /// <summary>
    /// Holds the latest instance to wake; a second copy replaces the first.
    /// </summary>
    public static LoadLevelData Instance = null;

    private void Awake()
    {
        //多个MaxLevel页面都有获取地图信息需求，此地图信息加载单例继续
        Instance = this;
        LoadMaxLevelData(LevelType.VERY_EASY, veryEasyLevelDataDic);
        LoadMaxLevelData(LevelType.EASY, easyLevelDataDic);
        LoadMaxLevelData(LevelType.MEDIUM, mediumLevelDataDic);
        LoadMaxLevelData(LevelType.HARD, hardLevelDataDic);
        LoadMaxLevelData(LevelType.VERY_HARD, veryHardLevelDataDic);
    }
    #endregion
    /// <summary>
    /// 载入游戏最大关卡数据,并赋予各种类型关卡ID号
    /// </summary>
    /// <param name="levelType">关卡类型</param>
    /// <param name="dic">存放地图数据的字典</param>
    private void LoadMaxLevelData(LevelType levelType, Dictionary<int, string> dic)
    {
        //将最大关卡所拥有的关卡数据从TXT文档总提取出来
        string allLevelData = Resources.Load<TextAsset>(levelType.ToString()).text;
        //以'@'符号为分隔，提取每一小关卡的数据
        string[] tempLevelData = allLevelData.Split('@');
        //从tempLevelData数组将单个小关卡地图数据提取放到字典类型
        for (int i = 0; i < Global.MinLevelNumber; i++)
        {
            // Text before the first '@' becomes level 0. For "a@b@c" with a count of 2, keys 0 and
            // 1 hold "a" and "b". A resource with fewer pieces than the count throws an
            // index-out-of-range exception here.
            dic.Add(i, tempLevelData[i].Trim());
        }
        //将字典类型存入到大的字典，
        //levelAllDataDic字典主要用于LoadLevelData类需提供 单个小关卡数据的方法
        levelAllDataDic.Add(levelType, dic);
    }

    /// <summary>
    /// 返回某一小关卡的地图数据
    /// </summary>
    /// <param name="levelType">关卡类型</param>
    /// <param name="minLevelID">小关卡ID</param>
    /// <returns>返回地图数据</returns>
    public string GetMinLevelData(LevelType levelType, int minLevelID)
    {
        // Either lookup throws KeyNotFoundException for a type not loaded in Awake, such as None,
        // or for an index outside 0 to Global.MinLevelNumber - 1.
        return levelAllDataDic[levelType][minLevelID];
    }
}
