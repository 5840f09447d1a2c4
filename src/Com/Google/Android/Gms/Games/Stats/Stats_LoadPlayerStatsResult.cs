/*
 * A Result that also returns PlayerStats alongside its inherited status.
 */
using UnityEngine;
using GooglePlayGames.Native.Cwrapper;

namespace Com.Google.Android.Gms.Games.Stats {
	public interface Stats_LoadPlayerStatsResult : Com.Google.Android.Gms.Common.Api.Result {
		PlayerStats getPlayerStats();
	}
}
