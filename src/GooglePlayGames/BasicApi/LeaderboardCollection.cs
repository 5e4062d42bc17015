namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Leaderboard collection to ue when retrieving leaderboards.
    /// </summary>
    public enum LeaderboardCollection
    {
        /// <summary>
        /// Collection of public leaderboards.
        /// </summary>
        Public = 1,

        /// <summary>
        /// Collection of leaderboards for the friends of the current user.
        /// </summary>
        Social = 2
    };
}
