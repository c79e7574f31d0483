// Stand-in for the ads manager and its ad networks (not their code). No ad can show here: each
// banner or interstitial call prints one line, and a rewarded video counts as watched at once, its
// reward handed on as the game's ads manager would on the video's end.
using UnityEngine;

public enum AdsTypeAndDefaultSetting
{
    levelcomplete
}

public class AdsManager : MonoBehaviour
{
    public static AdsManager Instance;

    void Awake()
    {
        Instance = this;
    }

    public void HideAdmobLargeBannerAtBottomLeft()
    {
        print("ads: hide large banner at bottom left");
    }

    public void HideAdmobLargeBannerAtBottomRight()
    {
        print("ads: hide large banner at bottom right");
    }

    public void HideAdmobSmallBannerAtTopRight()
    {
        print("ads: hide small banner at top right");
    }

    public void ShowAdmobSmallBannerTopLeft()
    {
        print("ads: show small banner at top left");
    }

    public void ShowAdmobSmallBannerTopRight()
    {
        print("ads: show small banner at top right");
    }

    public void ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting type)
    {
        print("ads: interstitial (" + type + ")");
    }

    /// <summary>
    /// The shop's rewarded video: 500 coins.
    /// </summary>
    public void Vunglerewarded()
    {
        print("ads: rewarded video watched");
        Store.reward1 += 500;
    }

    /// <summary>
    /// A failed level's rewarded video: the car resumes from its checkpoint.
    /// </summary>
    public void Vunglerewarded2()
    {
        print("ads: rewarded video watched");
        Parking.Instance.Reset_Position();
    }
}

namespace UnityEngine.Advertisements
{
}
