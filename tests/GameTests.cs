/*
 * Plays rounds through Program's console commands and checks the status line, the console lines
 * the ad and games stubs print, and the stored preferences. The constructor sends console output
 * into a fresh writer and resets highscore and adlives, which PlayerPrefs keeps in a file. Each
 * test begins with Program.Start, which rebuilds the scene. Engine and PlayerPrefs are static, so
 * the tests share state, and xUnit runs one class's tests one after another, which keeps them
 * apart.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
    readonly StringWriter output = new StringWriter();

    public GameTests()
    {
        Console.SetOut(output);
        PlayerPrefs.SetInt("highscore", 0);
        PlayerPrefs.SetInt("adlives", 0);
    }

    static circle_main Ball => GameObject.Find("ball").GetComponent<circle_main>();

    /// <summary>
    /// Only spawned pieces carry the tel tag inside the scene, since the templates are kept out of
    /// it, and ElementAt throws when fewer pieces exist.
    /// </summary>
    static string Tel(int index = 0) => Engine.scene.Where(o => o.tag == "tel").ElementAt(index).name;

    static string Play(params string[] lines)
    {
        string status = Program.Start();
        foreach (string line in lines) status = Program.Run(line);
        return status;
    }

    /// <summary>
    /// One frame after the start a string piece exists, and the ball is driven into the first one.
    /// </summary>
    static string Lose()
    {
        Play("click start", "wait 1");
        return Program.Run("hit " + Tel());
    }

    [Fact]
    public void LaunchWaitsWithTheBestScoreAndTheAds()
    {
        PlayerPrefs.SetInt("highscore", 7);
        Assert.StartsWith("state=2 score=0 text=7 best=off retry=off ball=0.00,0.00", Play());
        Assert.Equal(0, Ball.GetComponent<Rigidbody2D>().gravityScale);
        Assert.Contains("[ads] banner YOUR_BANNER_AD_UNIT_ID shown at Bottom", output.ToString());
        Assert.Contains("[ads] interstitial YOUR_INTERSTITIAL_AD_UNIT_ID loaded", output.ToString());
    }

    [Fact]
    public void StartHidesTheMenuAndShowsTheStrings()
    {
        Assert.EndsWith("| ball score camera frontcheck backcheck background strings", Play("click start"));
        Assert.Equal(0, Ball.state);
    }

    [Fact]
    public void BallFliesRisesOnATapAndTheCameraFollows()
    {
        // x advances 0.8 × 0.02 = 0.016 a frame, so 30 frames give 0.48, and the tap frame plus
        // three more give 0.544, shown as 0.54.
        Assert.Contains("ball=0.48,0.11 camera=0.48", Play("click start", "wait 30"));
        Assert.Equal(0.6f, Ball.GetComponent<Rigidbody2D>().gravityScale);
        Program.Run("tap");
        Assert.Equal(2, Ball.GetComponent<Rigidbody2D>().velocity.y);
        Assert.Contains("ball=0.54,0.18 camera=0.54", Program.Run("wait 3"));
    }

    [Fact]
    public void SpeedRisesWithTheScoreBands()
    {
        Play("click start");
        Rigidbody2D body = Ball.GetComponent<Rigidbody2D>();
        Assert.Equal(0.8f, body.velocity.x);
        foreach ((int score, float speed) in new[] { (150, 0.9f), (600, 1f), (1500, 1f) })
        {
            Ball.score = score;
            Program.Run("tap");
            Assert.Equal(speed, body.velocity.x);
        }
    }

    [Fact]
    public void ScoreCountsElevenStepsAndBeatingTheBestIsKept()
    {
        PlayerPrefs.SetInt("highscore", 1);
        // The score steps every eleven frames and the text follows a frame later. After the click
        // frame and 11 more, score is 1 and text 0; 11 more give score 2 and text 1; one more
        // gives text 2. Passing the stored best of 1 shows best and saves 2, which the next Start
        // displays.
        Assert.Contains("state=0 score=1 text=0 best=off", Play("click start", "wait 11"));
        Assert.Contains("score=2 text=1 best=on", Program.Run("wait 11"));
        Assert.Contains("score=2 text=2 best=on", Program.Run("wait 1"));
        Assert.Equal(2, PlayerPrefs.GetInt("highscore", 0));
        Assert.Contains("text=2", Program.Start());
    }

    [Fact]
    public void HittingAStringLosesAndRetryShowsLater()
    {
        string status = Lose();
        Assert.StartsWith("state=1", status);
        Assert.Equal(new Vector2(0, 0), Ball.GetComponent<Rigidbody2D>().velocity);
        Assert.Equal(2, PlayerPrefs.GetInt("adlives", -1));
        // A second hit while lost changes neither the state nor the ad lives.
        Assert.Contains("state=1", Program.Run("hit " + Tel()));
        Assert.Equal(2, PlayerPrefs.GetInt("adlives", -1));
        // The ball rests where it stopped for 68 more frames, and retry appears on the 70th frame
        // after the losing one.
        Assert.Contains(status.Substring(status.IndexOf("ball=")), Program.Run("wait 68"));
        Assert.Contains("retry=off", Program.Run("wait 1"));
        Assert.Contains("retry=on", Program.Run("wait 1"));
        Assert.DoesNotContain("interstitial YOUR_INTERSTITIAL_AD_UNIT_ID shown", output.ToString());
    }

    [Fact]
    public void InterstitialShowsWhenTheLivesAreUsedUp()
    {
        // With one life left, the loss shows the interstitial and spends the life, leaving 0, and
        // the next loss refills the lives to 2.
        PlayerPrefs.SetInt("adlives", 1);
        Lose();
        Assert.Contains("[ads] interstitial YOUR_INTERSTITIAL_AD_UNIT_ID shown", output.ToString());
        Assert.Equal(0, PlayerPrefs.GetInt("adlives", -1));
        Lose();
        Assert.Equal(2, PlayerPrefs.GetInt("adlives", -1));
    }

    [Fact]
    public void RetryDropsTheBannerAndStartsANewRound()
    {
        PlayerPrefs.SetInt("highscore", 4);
        Lose();
        Program.Run("wait 71");
        Program.Run("click retry");
        Assert.Contains("[ads] banner YOUR_BANNER_AD_UNIT_ID destroyed", output.ToString());
        Assert.Matches("^state=2 score=0 text=4 best=off retry=off .* start share ", Program.Run("wait 1"));
    }

    [Fact]
    public void BackgroundSpawnsWhereItStandsAndIsRemovedBehind()
    {
        Play();
        GameObject.Find("background").transform.position = new Vector3(3, 1, 0);
        Program.Run("front background");
        Assert.Equal(3, GameObject.Find("background(Clone)").transform.position.x);
        Assert.EndsWith(" backcheck background(Clone)", Program.Run("back background"));
    }

    [Fact]
    public void StringsChainAndAreRemovedBehind()
    {
        Play("click start", "wait 1");
        string first = Tel();
        Program.Run("front " + first);
        Assert.NotNull(GameObject.Find("strings(Clone)"));
        Program.Run("wait 1");
        string second = Tel(1);
        Assert.EndsWith(" strings(Clone) " + second, Program.Run("back " + first));
        Assert.EndsWith(" background strings(Clone) " + second, Program.Run("back strings"));
        Assert.EndsWith(" background " + second, Program.Run("back strings(Clone)"));
    }

    [Fact]
    public void HigherScoresBringAllEightStrings()
    {
        // name[3] is the digit after tel. At score 50 all 20 rounds draw tel1 to tel4, while at 51
        // at least one of 40 rounds draws tel5 to tel8.
        string[] low = Enumerable.Range(0, 20).Select(i => StringFor(50)).ToArray();
        Assert.All(low, name => Assert.Contains(name[3], "1234"));
        Assert.Contains(Enumerable.Range(0, 40).Select(i => StringFor(51)), name => "5678".Contains(name[3]));
    }

    static string StringFor(int score)
    {
        Play();
        Ball.score = score;
        Program.Run("click start");
        Program.Run("wait 1");
        return Tel();
    }

    [Fact]
    public void LaunchReportsTheBestAndTheBoardShowsIt()
    {
        PlayerPrefs.SetInt("highscore", 9);
        Play("click leaderboard");
        Assert.Contains("[games] score 9 reported to YOUR_LEADERBOARD_ID", output.ToString());
        Assert.Matches(@"\[games\] leaderboard YOUR_LEADERBOARD_ID:.* 9\b", output.ToString());
    }

    [Fact]
    public void ShareOpensOneChooserUntilFocusReturns()
    {
        Play("click share", "click share");
        // The second click prints no chooser while the first is open. After Start rebuilds the
        // scene one opens, focus frees the next, and the last is held back, making three in all.
        string[] sheets = output.ToString().Split('\n').Where(line => line.Contains("startActivity")).ToArray();
        string sheet = Assert.Single(sheets);
        Assert.Contains("Share your high score", sheet);
        Assert.Contains("setType(text/plain)", sheet);
        Assert.Contains("EXTRA_TEXT, https://play.google.com/store/apps/details?id=", sheet);
        Play("click share", "focus", "click share", "click share");
        Assert.Equal(3, output.ToString().Split('\n').Count(line => line.Contains("startActivity")));
    }
}
