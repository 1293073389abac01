/*
 * Loads a prefab from a Resources folder by joining an optional folder prefix with a name.
 */
using UnityEngine;

namespace FENLETRA.UIFrameWork.Tools
{
    /// <summary>
    /// UI资源加载工具
    /// </summary>
    public static class UIResourcesTools
    {
        /// <summary> 加载 prefab </summary>
        public static GameObject LoadPrefab(string prefabName, string path = null)
        {
            //路径为：XXX/prefabName
            string prefabPath = path + prefabName;
            // Plain concatenation, so a prefix needs its own trailing slash: "UIPanel/" + "Main"
            // gives "UIPanel/Main". A null path joins as empty, leaving just the name.
            GameObject prefab = Resources.Load<GameObject>(prefabPath);

            if (prefab == null)
            {
                Debug.LogWarning("Prefab路径+ [ " + path + prefabName + " ] 加载失败！检查资源路径是否正确！");
                return null;
            }

            return prefab;
        }
    }
}
