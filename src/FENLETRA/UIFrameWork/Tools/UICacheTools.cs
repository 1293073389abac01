/*
 * Lazily finds the scene's UGUI canvas and player transforms and caches them in static fields, so
 * later reads skip the scene search. The canvas lookup tries the object name first and then the
 * tag. The player lookup tries the tag first and then the name. If both fail, a warning is logged
 * and null is returned without caching, so the next read searches again.
 */
using UnityEngine;

namespace FENLETRA.UIFrameWork.Tools
{
    /// <summary>
    /// UI缓存工具类
    /// </summary>
    public static class UICacheTools
    {
        /// <summary>
        /// UGUI的Canvas
        /// </summary>
        private static Transform canvas = null;

        /// <summary>
        /// UGUI的Canvas
        /// </summary>
        public static Transform Canvas
        {
            get
            {
                //如果Canvas为空，就去寻找他
                if (canvas == null)
                {
                    //通过名称寻找Canvas
                    GameObject canvasObject = GameObject.Find("Canvas");
                    //如果Canvas为空，就通过Tag标签去寻找Canvas游戏物体
                    if (canvasObject == null)
                    {
                        // Reached only when no active object is named "Canvas"; the lookup falls
                        // back to the "Canvas" tag.
                        canvasObject = GameObject.FindGameObjectWithTag("Canvas");
                        if (canvasObject == null)
                        {
                            Debug.LogWarning("请设置UGUI的Canvas游戏物体的名称或Tag为Canvas！！！");
                            return null;
                        }
                    }
                    // Once stored, a destroyed canvas compares equal to null through Unity's
                    // overloaded equality, so the next read searches the scene again.
                    canvas = canvasObject.transform;
                }

                return canvas;
            }
        }

        /// <summary>
        /// 玩家
        /// </summary>
        private static Transform player;

        /// <summary>
        /// 玩家
        /// </summary>
        public static Transform Player
        {
            get
            {
                // The player is cached by the same rule as the canvas. Only a failed lookup leaves
                // the field null, and that repeats both searches on every read.
                if(player==null)
                {
                    //通过Tag获取玩家
                    GameObject playerObject = GameObject.FindGameObjectWithTag("Player");
                    //如果玩家为空，就通过名称去寻找
                    if(playerObject==null)
                    {
                        playerObject = GameObject.Find("Player");
                        if(playerObject==null)
                        {
                            Debug.LogWarning("请设置玩家Player游戏物体的名称或Tag为Player！！！");
                            return null;
                        }
                    }
                    player = playerObject.transform;
                }

                return player;
            }
        }
    }
}
