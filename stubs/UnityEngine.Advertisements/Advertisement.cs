// Stand-in for the Unity Ads service (no network, no reward logic): nothing is ready before Initialize;
// after it every placement is ready, and Show plays an ad to its end at once.
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public enum BannerPosition
    {
        TOP_CENTER
    }

    public interface IUnityAdsListener
    {
        void OnUnityAdsReady(string placementId);

        void OnUnityAdsDidError(string message);

        void OnUnityAdsDidStart(string placementId);

        void OnUnityAdsDidFinish(string placementId, ShowResult showResult);
    }

    public static class Advertisement
    {
        private static bool initialized;
        private static readonly List<IUnityAdsListener> listeners = new List<IUnityAdsListener>();
        private static readonly List<string> asked = new List<string>();

        /// <summary>Makes every placement ready and tells each listener so for each placement asked about.</summary>
        public static void Initialize(string gameId, bool testMode)
        {
            initialized = true;
            foreach (IUnityAdsListener listener in listeners.ToArray())
            {
                foreach (string placementId in asked.ToArray())
                {
                    listener.OnUnityAdsReady(placementId);
                }
            }
        }

        public static bool IsReady(string placementId)
        {
            if (!asked.Contains(placementId))
            {
                asked.Add(placementId);
            }
            return initialized;
        }

        public static void AddListener(IUnityAdsListener listener)
        {
            listeners.Add(listener);
        }

        public static void RemoveListener(IUnityAdsListener listener)
        {
            listeners.Remove(listener);
        }

        public static void Show(string placementId)
        {
            foreach (IUnityAdsListener listener in listeners.ToArray())
            {
                listener.OnUnityAdsDidStart(placementId);
            }
            foreach (IUnityAdsListener listener in listeners.ToArray())
            {
                listener.OnUnityAdsDidFinish(placementId, ShowResult.Finished);
            }
        }

        internal static void Reset()
        {
            initialized = false;
            listeners.Clear();
            asked.Clear();
            Banner.Reset();
        }

        public static class Banner
        {
            /// <summary>The placement the banner shows, or null; for the host's screen.</summary>
            public static string ShownPlacement { get; private set; }

            public static BannerPosition Position { get; private set; }

            public static void Show(string placementId)
            {
                ShownPlacement = placementId;
            }

            public static void SetPosition(BannerPosition bannerPosition)
            {
                Position = bannerPosition;
            }

            internal static void Reset()
            {
                ShownPlacement = null;
                Position = default(BannerPosition);
            }
        }
    }
}
