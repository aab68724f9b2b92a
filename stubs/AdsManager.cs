// Stand-in for the ad service: no ad is shown, the request is logged.
using UnityEngine;

public static class AdsManager
{
    public static void InitBanner()
    {
        Debug.Log("Ads: banner");
    }
}
