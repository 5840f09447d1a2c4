/*
 * Runs the player circle: Start loads ads and saved values, Update steers and shows UI,
 * FixedUpdate scores, and hitting a tel-tagged object ends the run. state is 2 while idle, 0 while
 * playing (set by button_start) and 1 after a crash.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;

public class circle_main : MonoBehaviour
{
    public GameObject best;
    public int score;
    public GameObject retry_objj;
    public int scorer;
    private Vector3 hız;
    public int state = 2;
    bool end;
    private int createretry_count;
    int highscore;
    public GameObject string_base;
    public Text scorecu;
    float speed;

    private BannerView bannerView;
    private InterstitialAd interstitial;
    private int adlives;
    void Start()
    {
        string appId = "YOUR_ADMOB_APP_ID";
        MobileAds.Initialize(appId);
        state = 2;
        RequestBanner();
        RequestInterstitial();
        // adlives counts crashes left before an interstitial; a stored value below 1 restarts it
        // at 3.
        adlives = PlayerPrefs.GetInt("adlives", adlives);
        if(adlives < 1)
        {
            adlives = 3;
        }
        highscore = PlayerPrefs.GetInt("highscore", highscore);
        GetComponent<Rigidbody2D>().gravityScale = 0;
        score = 0;
        retry_objj.SetActive(false);
        scorecu.text = highscore.ToString();
    }

   
    void Update()
    {
        // Speed steps with score: 50 gives 0.8, 300 gives 0.9, 700 gives 1; from 1000 no branch
        // matches and the last value stays.
        if(score<100)
        {
            speed = 0.8f;
        }
        else if (score < 500)
        {
            speed = 0.9f;
        }
        else if (score <1000)
        {
            speed = 1f;
        }
        // While playing, x velocity is forced to speed and a Mouse0 press sets y velocity to 2.
        if (state == 0)
        {
            GetComponent<Rigidbody2D>().gravityScale = 0.6f;
            hız = new Vector3(speed, GetComponent<Rigidbody2D>().velocity.y, 0);
            if (Input.GetKeyDown(KeyCode.Mouse0))
            {
                hız = new Vector3(hız.x, 2, hız.z);
            }
            GetComponent<Rigidbody2D>().velocity = hız;
        }
        if(state==0 && score>highscore)
        {
            best.SetActive(true);
        }
        if (state == 0 && score < highscore)
        {
            best.SetActive(false);
        }

        // After a crash this count grows each physics step; past 70 the retry button appears.
        if(createretry_count>70)
        {
            retry_objj.SetActive(true);
            end = false;
            createretry_count = 1;
        }

        if(score>highscore)
        {
            highscore = score;
            PlayerPrefs.SetInt("highscore", highscore);
        }

        // Once retry is clicked, the banner and interstitial are destroyed before the scene
        // reloads.
        if (retry_objj.GetComponent<retry>().omu==true && retry_objj.active==true)
        {
            bannerView.Destroy();
            interstitial.Destroy();
        }
    }

    private void FixedUpdate()
    {
        if (state == 0)
        {
            scorer++;
            scorecu.text = score.ToString();
        }
        // One point per 11 physics steps: scorer reaches 11, score gains 1, scorer restarts at 0.
        if (scorer>10)
        {
            score++;
            scorer = 0;
        }

        if(end==true)
        {
            createretry_count++;
        }
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag.Equals("tel")&& state==0)
        {
            state = 1;
            GetComponent<Rigidbody2D>().velocity = new Vector3(0, 0, 0);
            GetComponent<Rigidbody2D>().gravityScale = 0;
            end = true;
            // The decremented ad life is saved at once so it survives the scene reload.
            adlives = adlives-1;
            PlayerPrefs.SetInt("adlives", adlives);
            GameOver();
        }
    }

    private void RequestBanner()
    {
        string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
        bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
        AdRequest request = new AdRequest.Builder().Build();
        bannerView.LoadAd(request);
    }

    private void RequestInterstitial()
    {
       
        string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";

        // Initialize an InterstitialAd.
        this.interstitial = new InterstitialAd(adUnitId);

        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the interstitial with the request.
        this.interstitial.LoadAd(request);
    }

  


    private void GameOver()
    {
        // Starting from 3, the third crash brings adlives to 0 and shows the loaded ad; the next
        // Start resets it to 3.
        if (interstitial.IsLoaded() && adlives < 1)
        {
            interstitial.Show();
            interstitial.Destroy();
        }
    }
}
