/*
 * Keeps an estimate of the server clock in seconds. UpdateServerTime stores a server timestamp
 * together with the local real time at which it arrived, and CurrentServerTime adds the rounded
 * real seconds elapsed since then. giftTime is a deadline on that clock, and KalanSure reports the
 * time left until it.
 */
using UnityEngine;
using System;

public class PGTimeManager : MonoBehaviour
{
    public static PGTimeManager inst = null;

    public long CurrentServerTime
    {
        get
        {
            if (!isUpdated)
                _D.Log("PGTimeManager -> Server time is not sync'ed yet!!!");

            // e.g. ServerTime 1000 stored when realtimeSinceStartup was 5.0; at 12.6 the result is
            // 1000 + round(7.6) = 1008.
            return Convert.ToInt64(ServerTime + Mathf.RoundToInt(Time.realtimeSinceStartup - LastSTimeUpdate));
        }
    }

    public float LastSTimeUpdate = 0;
    public long giftTime;
    long ServerTime = 0;
    public bool timerAktif = false;
    public bool isUpdated = false;

    public TimeSpan KalanSure()
    {
        long kalanSure = giftTime - CurrentServerTime;
        // A deadline that has passed clamps to zero rather than giving a negative TimeSpan.
        if (kalanSure <= 0)
            kalanSure = 0;

        return TimeSpan.FromSeconds(kalanSure);
    }

    void Awake()
    {
        inst = this;
    }
    
    public void UpdateServerTime(long serverTime, long gTime)
    {
        ServerTime = serverTime;
        LastSTimeUpdate = Time.realtimeSinceStartup;
        isUpdated = true;
        this.giftTime = gTime;
    }

    /// <summary>
    /// t is a number of seconds from now on the estimated server clock.
    /// </summary>
    public void UpdateGiftTime(int t)
    {
        this.giftTime = CurrentServerTime + t;
    }
}
