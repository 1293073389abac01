/*
 * Initializes the ads SDK on Start, then a coroutine polls every half second until the banner
 * placement is ready and shows it at the inspector-chosen position.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAd_Banner : MonoBehaviour
{
    public string gameId = "YOUR_GAME_ID";
    public BannerPosition bannerPosition = BannerPosition.TOP_CENTER;
    string placementId = "159753";
    public bool testMode = true;

    // Start is called before the first frame update
    void Start()
    {
        Advertisement.Initialize(gameId, testMode);
        StartCoroutine(ShowBannerWhenReady());
    }

    IEnumerator ShowBannerWhenReady()
    {
        // The loop has no limit or timeout, so polling lasts as long as this object and its
        // coroutine live.
        while (!Advertisement.IsReady(placementId))
        {
            yield return new WaitForSeconds(0.5f);
        }
        Advertisement.Banner.Show(placementId);
        Advertisement.Banner.SetPosition(bannerPosition);
    }
}
