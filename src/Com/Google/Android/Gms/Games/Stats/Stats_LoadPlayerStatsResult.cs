/*
 * Result of loading player stats: getStatus comes from Result, and getPlayerStats adds the loaded
 * stats.
 */
namespace Com.Google.Android.Gms.Games.Stats
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.gms.games.stats']/interface[@name='Stats.LoadPlayerStatsResult']"
    public interface Stats_LoadPlayerStatsResult : Com.Google.Android.Gms.Common.Api.Result
    {
        PlayerStats getPlayerStats();
    }
}
