// Ad stand-in for the IronSource SDK: no ad network is reachable here, so no ad is ready until a
// test sets rewardedVideoReady or interstitialReady; showing an ad only logs that it played.
using UnityEngine;

public class IronSource
{
    public static readonly IronSource Agent = new IronSource();
    public bool rewardedVideoReady;
    public bool interstitialReady;

    public bool isRewardedVideoAvailable()
    {
        return rewardedVideoReady;
    }

    public bool isInterstitialReady()
    {
        return interstitialReady;
    }

    public void showInterstitial()
    {
        Debug.Log("IronSource: interstitial played");
    }

    public void showRewardedVideo()
    {
        Debug.Log("IronSource: rewarded video played");
    }
}
