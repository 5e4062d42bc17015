namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Start of leaderboards.
    /// </summary>
    public enum LeaderboardStart
    {
        /// <summary>
        /// Top scores.
        /// </summary>
        TopScores = 1,

        /// <summary>
        /// Scores around the player.
        /// </summary>
        PlayerCentered = 2
    };
}
