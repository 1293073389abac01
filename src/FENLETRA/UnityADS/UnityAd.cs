/*
 * Drives a rewarded-video button through the Unity Ads listener API with a daily viewing limit.
 * Awake wires the Button on the same object and, when a game ID is set, registers as listener and
 * initializes the SDK. OnEnable resets the stored remaining count when a new day has begun. Each
 * click spends one stored view before showing the ad. The SDK callbacks enable the button when the
 * placement is ready and report results through the optional information box. Both the day and the
 * count live in PlayerPrefs under keys set in the inspector.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

namespace FENLETRA.UnityADS
{
    /// <summary>
    /// unity广告功能
    /// </summary>
    public class UnityAd : MonoBehaviour, IUnityAdsListener
    {
        /// <summary>
        /// 游戏ID,一般都是谷歌商店的那个ID
        /// </summary>
        [Header("游戏ID,一般都是谷歌商店的那个ID")]
        public string gameId = string.Empty;
        /// <summary>
        /// 是否使用测试广告,这里的设置需要和编辑器里的设置保持一致
        /// </summary>
        [Header("是否使用测试广告,这里的设置需要和编辑器里的设置保持一致")]
        public bool TestAD;
        /// <summary>
        /// 每可观看广告的次数
        /// </summary>
        [Header("每可观看广告的次数")]
        public int ADCount = 6;
        /// <summary>
        /// 保存的日期名称
        /// </summary>
        [Header("保存的日期名称")]
        public string todayName = string.Empty;
        /// <summary> 广告次数的名称 </summary>
        [Header("广告次数的名称")]
        public string adCount = string.Empty;

        /// <summary>
        /// 按钮（观看广告领取奖励的那个按钮）
        /// </summary>
        private Button thisBtn;
        /// <summary>
        /// 广告名称
        /// </summary>
        private readonly string placementId = "rewardedVideo";
        /// <summary>
        /// 当前观看广告的次数
        /// </summary>
        private int currentADCount;

        /// <summary>
        /// 信息提示框
        /// </summary>
        [Header("信息提示框")]
        public InformationBox informationBox;
        /// <summary>
        /// 信息提示框
        /// </summary>
        private InformationBox Information
        {
            // Logs on every read when no box is assigned, which is why each message site checks
            // the returned value for null first.
            get
            {
                if (informationBox == null) 
                {
                    Debug.Log("未使用信息提示框");
                }
                return informationBox; 
            }
        }

        #region 游戏运行中

        private void Awake()
        {
            // Both keys are read by OnEnable and ShowRewardedVideo; an empty key only logs an
            // error here and does not stop the rest of setup.
            if(string.IsNullOrEmpty(todayName))
            {
                Debug.LogError("本地保存时间的键的名称为空，请填写！");
            }
            if(string.IsNullOrEmpty(adCount))
            {
                Debug.LogError("本地保存剩余广告观看次数的恶键的名称为空，请填写！");
            }

            //按钮
            thisBtn = GetComponent<Button>();
            //添加按钮点击事件
            thisBtn.onClick.AddListener(ShowRewardedVideo);
            //判断当前广告是否准备好了（需要继续了才可以继续）
            thisBtn.interactable = Advertisement.IsReady(placementId);

            //没有填写游戏ID,提醒
            if (string.IsNullOrEmpty(gameId))
            {
                // Without a game ID the listener is never added, so OnUnityAdsReady never runs to
                // make the button clickable.
                if (Information != null)
                {
                    Information.ShowInformationBox("请填写游戏ID！");
                }
            }
            //初始化广告
            else
            {
                //添加该脚本为监听广告信息
                Advertisement.AddListener(this);
                //初始化广告
                Advertisement.Initialize(gameId, TestAD);
            }
        }

        /// <summary>
        /// Resets the allowance when the stored day of month differs from today and the local hour
        /// is at least 1. Example: stored 14, and now the 15th at 00:30, gives no reset yet. At
        /// 01:10 the stored day becomes 15 and the count becomes ADCount, 6 by default. On first
        /// run the stored day defaults to 0, which never matches a real day.
        /// </summary>
        private void OnEnable()
        {
            //当天是几号（每天的广告次数是有限的）
            int today = PlayerPrefs.GetInt(todayName, 0);
            //本机当前时间（日）
            int day = DateTime.Now.Day;
            //本机当前时间（时）
            int hour = DateTime.Now.Hour;

            //每天需要重置广告的次数,不是当天就是不同天了
            if (today != day && hour >= 1)
            {//如果过了12点，可以重新观看广告了

                //重新记录当天的是几号
                PlayerPrefs.SetInt(todayName, day);
                //从新记录广告的剩余观看次数
                currentADCount = ADCount;
                // Only this reset raises the stored count. Until it has run, ShowRewardedVideo
                // reads the default 0 and refuses to show.
                PlayerPrefs.SetInt(adCount, currentADCount);
            }
        }

        /// <summary>
        /// 移除广告监听
        /// </summary>
        private void OnDestroy()
        {
            // Unregisters so the SDK stops calling back into this destroyed component.
            Advertisement.RemoveListener(this);
        }

        #endregion

        #region 外部调用

        /// <summary>
        /// 播放广告
        /// </summary>
        private void ShowRewardedVideo()
        {
            //查看剩余观看广告次数
            currentADCount = PlayerPrefs.GetInt(adCount, 0);
            // The count is read fresh from PlayerPrefs on each click and saved before the ad
            // plays, so a skipped or failed ad still uses up one view.
            if (currentADCount > 0)
            {//还可以观看广告
                //減少广告观看次数
                currentADCount--;
                PlayerPrefs.SetInt(adCount, currentADCount);

                // The result arrives later through OnUnityAdsDidFinish.
                Advertisement.Show(placementId);
            }
            //不可以了，提示观看次数不够了
            else if (Information != null)
            {
                Information.ShowInformationBox("不好意思哦，每天最多只能观看6次广告哦！");
            }
        }

        /// <summary>
        /// 观看的广告的结果
        /// </summary>
        /// <param name="placementId"> 广告的名称 </param>
        /// <param name="showResult"> 广告播放的结果 </param>
        public void OnUnityAdsDidFinish(string placementId, ShowResult showResult)
        {
            // Only Finished counts as a full view. The placementId parameter is not compared here,
            // so any placement's finish reaches these branches.
            if (showResult == ShowResult.Finished)
            {
                #region 需要修改的

                if (Information != null)
                {
                    Information.ShowInformationBox("谢谢观看，送您一些小奖励，祝你游戏愉快！");

                    Debug.LogError("请加入奖励后注释！");
                }

                #endregion
            }
            else if (showResult == ShowResult.Skipped)
            {
                if (Information != null)
                {
                    Information.ShowInformationBox("不好意思哦，因为没有完整的看完这个广告所有没有奖励了！");
                }
                // 不提供奖励
            }
            else if (showResult == ShowResult.Failed)
            {
                if (Information != null)
                {
                    Information.ShowInformationBox("不好意思哦，由于未知的错误，这个广告放不了了！");
                }
                // 广告加载出现问题
            }
        }

        /// <summary>
        /// 广告是否准备好
        /// </summary>
        /// <param name="placementId"> 广告的名称 </param>
        public void OnUnityAdsReady(string placementId)
        {
            // Other placements are ignored; the button becomes clickable only once this placement
            // reports ready, since Awake may have left it disabled.
            if (placementId == this.placementId)//是同一个广告
            {
                thisBtn.interactable = true;
            }
        }

        /// <summary>
        /// 错误回调
        /// </summary>
        /// <param name="message"> 错误信息 </param>
        public void OnUnityAdsDidError(string message)
        {
            // Every SDK error, whatever its message, shows the same network notice.
            if (Information != null)
            {
                Information.ShowInformationBox("广告加载失败，请检查网络！");
            }
        }
        /// <summary>
        /// 广告开始播放时的回调
        /// </summary>
        /// <param name="placementId"> 广告的名称 </param>
        public void OnUnityAdsDidStart(string placementId)
        {
        }

        #endregion
    }
}
