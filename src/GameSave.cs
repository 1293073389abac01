/*
 * Keeps the player's furthest unlocked level as one PlayerPrefs integer, formed from the level
 * type and the level index.
 */
using UnityEngine;

public class GameSave
{
    /// <summary>
    /// 保存关卡数据
    /// </summary>
    /// <param name="levelType">关卡类型</param>
    /// <param name="levelIndex">关卡第几关</param>
    public static void Save(LevelType levelType, int levelIndex)
    {
        // Type and index fold into one number. For example, type value 1 and level 3 give 1 * 35 +
        // 3 = 38.
        int saveIndex = (int)levelType * Global.MinLevelNumber + levelIndex;

        int oldIndex = PlayerPrefs.GetInt("GameLevelIndex_BRIVATIA");

        // The stored value only ever rises, so replaying an earlier level never lowers progress.
        if (saveIndex > oldIndex)
        {
            PlayerPrefs.SetInt("GameLevelIndex_BRIVATIA", saveIndex);
        }
    }

    /// <summary>
    /// 是否显示关卡
    /// </summary>
    public static bool IsShow(LevelType levelType, int levelIndex)
    {
        int showIndex = (int)levelType * Global.MinLevelNumber + levelIndex;

        int oldIndex = PlayerPrefs.GetInt("GameLevelIndex_BRIVATIA");

        // A level shows when its folded index is at or below the stored one.
        if (showIndex > oldIndex)
        {
            return false;
        }

        return true;
    }
}
