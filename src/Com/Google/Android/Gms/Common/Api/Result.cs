/*
 * Result contract: any result exposes its Status through getStatus.
 */
using UnityEngine;
using GooglePlayGames.Native.Cwrapper;

namespace Com.Google.Android.Gms.Common.Api {
	public interface Result  {
		Status getStatus();
	}
}
