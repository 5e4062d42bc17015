namespace Com.Google.Android.Gms.Games.Stats
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.android.gms.games.stats']/interface[@name='Stats']"
    public interface Stats
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.games.stats']/interface[@name='Stats']/method[@name='loadPlayerStats' and count(parameter)=2 and parameter[1][@type='com.google.android.gms.common.api.GoogleApiClient'] and parameter[2][@type='boolean']]"
        Com.Google.Android.Gms.Common.Api.PendingResult<Stats_LoadPlayerStatsResultObject> loadPlayerStats(Com.Google.Android.Gms.Common.Api.GoogleApiClient arg_GoogleApiClient_1, bool arg_bool_2);
    }
}
