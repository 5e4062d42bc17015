namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Length of time the leaderboard should span.
    /// </summary>
    public enum LeaderboardTimeSpan
    {
        /// <summary>
        /// Daily.
        /// </summary>
        Daily = 1,

        /// <summary>
        /// Weekly.
        /// </summary>
        Weekly = 2,

        /// <summary>
        /// All time.
        /// </summary>
        AllTime = 3
    };
}
