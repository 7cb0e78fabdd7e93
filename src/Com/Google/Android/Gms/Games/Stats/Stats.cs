#if (UNITY_ANDROID || (UNITY_IPHONE && !NO_GPGS))

using Com.Google.Android.Gms.Common.Api;

namespace Com.Google.Android.Gms.Games.Stats
{
    /// <summary>
    /// Provides analytics data on a player's behavior. The values are approximate. There may be
    /// some delay between the time server-side events take place and the time statistics are
    /// updated. All time-based statistics reflect unique days, weeks, or months.
    /// </summary>
    public interface Stats
    {
        /// <summary>
        /// Load player statistics for the currently signed-in player.
        /// </summary>
        /// <param name="apiClient">The API client</param>
        /// <param name="forceReload">
        /// If true, this call will clear any locally cached data and attempt to fetch the latest
        /// data the server. This would commonly be used for something like a
        /// user-initiated refresh. Normally, this should be set to false to gain advantages of
        /// data caching.
        ///
        /// True is likely to consume data plan.
        /// </param>
        /// <return>
        /// PlayerStats object containing all PlayerStats and a Status object. <strong>The
        /// Status object should always be checked to ensure that the request succeeded.</strong>
        /// </return>
        PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats(GoogleApiClient apiClient,
                                                                bool forceReload);
    }

    /// <summary>
    /// Result type for the LoadPlayerStats callback.
    /// </summary>
    public interface Stats_LoadPlayerStatsResult : Result
    {
        /// <summary>
        /// Get the player stats.
        /// </summary>
        PlayerStats getPlayerStats();
    }
}

#endif // defined(UNITY_ANDROID) || (UNITY_IPHONE && !NO_GPGS)
