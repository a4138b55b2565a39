// Stand-ins for the ad service (AdmobAds) and the Play Games achievement service: they are not rebuilt.
// Each ad call logs its name and shows nothing; Play Games is not signed in, so every report fails.
using System;
using UnityEngine;

public class AdmobAds
{
    public static AdmobAds Ads { get; } = new AdmobAds();

    static void Log(string call) => Debug.Log("Ads: " + call);

    public void ShowTopCentreBanner() => Log(nameof(ShowTopCentreBanner));
    public void RemoveTopCentreBanner() => Log(nameof(RemoveTopCentreBanner));
    public void ShowTopLargeBannerLandScape() => Log(nameof(ShowTopLargeBannerLandScape));
    public void RemoveTopLargeBannerLandScape() => Log(nameof(RemoveTopLargeBannerLandScape));
    public void ShowTopRightBanner() => Log(nameof(ShowTopRightBanner));
    public void RemoveTopRightBanner() => Log(nameof(RemoveTopRightBanner));
    public void ShowBottomRightBanner() => Log(nameof(ShowBottomRightBanner));
    public void RemoveBottomRightBanner() => Log(nameof(RemoveBottomRightBanner));
    public void LevelCompleteOrPauseAdsCall() => Log(nameof(LevelCompleteOrPauseAdsCall));
    public void LevelFailedAdsCall() => Log(nameof(LevelFailedAdsCall));

    public void UnityCall()
    {
        Log(nameof(UnityCall));
        UnityEngine.Advertisements.Advertisement.Show();
    }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();

        /// <summary>Not signed in: the report is logged and the callback gets false.</summary>
        public void ReportProgress(string achievementId, double progress, Action<bool> callback)
        {
            Debug.Log($"Play Games: {achievementId} {progress} not reported (not signed in)");
            callback(false);
        }
    }
}
