/// <summary>
/// Holds the leaderboard id that leaderb reports scores to and opens.
/// </summary>
public static class GPGSIds
{
   
    public const string leaderboard_circle_line_leaderboard = "YOUR_LEADERBOARD_ID";
}
