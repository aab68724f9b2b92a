/*
 * Handles the rating prompt. GoodRate and CancleRate remove the "RateIt" object after half a
 * second. GoRate marks the game rated, adds 500 coins and calls the Android activity's GoRate
 * method with 1.
 */
using UnityEngine;
using popStar;
using System;

public class GameRate : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void GoodRate()
    {
        GameObject g = GameObject.Find("RateIt");
        GameObject.Destroy(g, 0.5f);
        GoRate();
    }

    public void GoRate()
    {

        Config.SharedConfig.Rated = true;
        // Stores whole minutes since a fixed reference time, with the int cast dropping the
        // fraction. This setter and the two below each write to PlayerPrefs at once.
        Config.SharedConfig.RateDate = (int)(System.DateTime.Now - new DateTime(2017, 1, 1)).TotalMinutes;
        Config.SharedConfig.MyCoin += 500;
        using (AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                activity.Call("GoRate", 1);
            }
        }
    }

    public void CancleRate()
    {
        GameObject g = GameObject.Find("RateIt");
        if (g != null)
        {
            GameObject.Destroy(g, 0.5f);
        }
    }
}
