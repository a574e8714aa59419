/*
 * Loading player stats takes an API client and a bool and returns a pending result; the
 * load-result interface extends Result to expose PlayerStats.
 */
namespace Com.Google.Android.Gms.Games.Stats
{
    public interface Stats
    {
        global::Com.Google.Android.Gms.Common.Api.PendingResult<global::Com.Google.Android.Gms.Games.Stats.Stats_LoadPlayerStatsResultObject> loadPlayerStats(global::Com.Google.Android.Gms.Common.Api.GoogleApiClient arg0, bool arg1);
    }

    public interface Stats_LoadPlayerStatsResult : global::Com.Google.Android.Gms.Common.Api.Result
    {
        global::Com.Google.Android.Gms.Games.Stats.PlayerStats getPlayerStats();
    }
}
