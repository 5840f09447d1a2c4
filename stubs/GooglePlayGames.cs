// Stand-in for Google Play Games sign-in and leaderboards, reached through Unity's Social API, which
// these machines lack: sign-in always succeeds and each board keeps the scores reported to it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Social
    {
        internal static readonly Dictionary<string, List<long>> boards = new Dictionary<string, List<long>>();

        public static LocalUser localUser { get; } = new LocalUser();

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            if (!boards.ContainsKey(board)) boards[board] = new List<long>();
            boards[board].Add(score);
            Console.WriteLine($"[games] score {score} reported to {board}");
            callback(true);
        }
    }

    public class LocalUser
    {
        /// <summary>
        /// Sign-in always succeeds at once here, whereas Unity's Authenticate reports the outcome
        /// of an actual sign-in, which can be false.
        /// </summary>
        public void Authenticate(Action<bool> callback) => callback(true);
    }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();

        public void ShowLeaderboardUI(string board)
        {
            Console.WriteLine($"[games] leaderboard {board}: " + string.Join(" ", UnityEngine.Social.boards.GetValueOrDefault(board, new List<long>())));
        }
    }
}

namespace GooglePlayGames.Native.Cwrapper
{
    public class Status
    {
    }

    public class PlayerStats
    {
    }
}

namespace Com.Google.Android.Gms.Common.Api
{
    public class PendingResult<R>
    {
    }

    public class GoogleApiClient
    {
    }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public class Stats_LoadPlayerStatsResultObject
    {
    }
}
