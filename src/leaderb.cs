/*
 * Signs in through Social at start; on success it posts the saved highscore (0 if none) to the
 * leaderboard and ignores the reply. Clicking opens the leaderboard only after sign-in succeeded.
 */
using GooglePlayGames;
using UnityEngine;

public class leaderb : MonoBehaviour
{
    bool loggedin;
    void Start()
    {
        Social.localUser.Authenticate(success =>
        {
            if (success)
            {
                loggedin = true;
                Social.ReportScore(PlayerPrefs.GetInt("highscore", 0), GPGSIds.leaderboard_circle_line_leaderboard, (bool success) => { });
            }
            else
            {
                loggedin = false;
            }
        });
    }

    void Update()
    {

    }
    void OnMouseDown()
    {
        // loggedin stays false until the sign-in callback reports success, so early clicks do
        // nothing.
        if(loggedin==true && gameObject.activeSelf)
        {
            PlayGamesPlatform.Instance.ShowLeaderboardUI(GPGSIds.leaderboard_circle_line_leaderboard);
        }

    }
}
