#if (UNITY_ANDROID || (UNITY_IPHONE && !NO_GPGS))

namespace Com.Google.Android.Gms.Games.Stats
{
    /// <summary>
    /// Information about a player's activity in the game.
    /// </summary>
    public interface PlayerStats
    {
        /// <summary>
        /// The average session length of the player over all sessions.
        /// </summary>
        float getAverageSessionLength();

        /// <summary>
        /// The probability that this player will churn (that the player will never play the
        /// game again).
        /// </summary>
        /// <return>Probability that this player will churn.</return>
        float getChurnProbability();

        /// <summary>
        /// The number of days since this player's last session.
        /// </summary>
        /// <return>Days since last session.</return>
        int getDaysSinceLastPlayed();

        /// <summary>
        /// The total number of in-app purchases this player made.
        /// </summary>
        /// <return>The number of purchases.</return>
        int getNumberOfPurchases();

        /// <summary>
        /// The total number of sessions recorded for this player.
        /// </summary>
        /// <return>The number of sessions.</return>
        int getNumberOfSessions();

        /// <summary>
        /// The percentile rank of the number of sessions played by this player. For example, a
        /// value of 0.90 returned by this method means that this player played more than
        /// 90% of all players.
        /// A value of -1 means that this statistic is not available.
        /// </summary>
        /// <return>The percentile rank.</return>
        float getSessionPercentile();

        /// <summary>
        /// The percentile rank of this player by their total spend, compared to all players of
        /// this game, scaled between [0.0, 1.0]. For example, a value of 0.90 returned by this
        /// method means that this player spent more than 90% of the other players.
        /// A value of -1 means that this statistic is not available.
        /// </summary>
        /// <return>The percentile rank by spend.</return>
        float getSpendPercentile();

        /// <summary>
        /// The probability that this player will spend in the next 28 days, scaled between
        /// [0.0, 1.0].
        /// A value of -1 means that this statistic is not available.
        /// </summary>
        /// <return>The probability scaled between [0.0, 1.0].</return>
        float getSpendProbability();

        /// <summary>
        /// The probability that this player will spend a lot in the next 28 days, scaled between
        /// [0.0, 1.0].
        /// A value of -1 means that this statistic is not available.
        /// </summary>
        /// <return>The probability scaled between [0.0, 1.0].</return>
        float getHighSpenderProbability();

        /// <summary>
        /// The predicted amount of this player's total spend for the next 28 days.
        /// A value of -1 means that this statistic is not available.
        /// </summary>
        /// <return>The predicted total amount of this player's spend for the next 28 days.</return>
        float getTotalSpendNext28Days();
    }
}

#endif // defined(UNITY_ANDROID) || (UNITY_IPHONE && !NO_GPGS)
