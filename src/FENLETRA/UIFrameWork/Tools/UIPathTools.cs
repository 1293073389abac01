/*
 * Holds shared path pieces for the UI framework: the persistent data folder, a panel folder name
 * and a separator.
 */
using UnityEngine;

namespace FENLETRA.UIFrameWork.Tools
{
    /// <summary>
    /// UI路径搜索工具类
    /// </summary>
    public class UIPathTools
    {
        public static readonly string DataPath = Application.persistentDataPath;
        public const string UIPanel = "UIPanel";
        public const string Slash = "/";
    }
}
