/*
 * Keeps one persistent object that starts the app's services. Awake destroys any duplicate, keeps
 * the survivor across scene loads, initializes prefs, rating, app state, ads and IAP, and starts a
 * launch counter that may show the rating prompt. It also counts focus regains through an
 * app-state callback.
 */
using System.Collections;
using com.norriria.gameworks;
using com.norriria.gameworks.webview;
using UnityEngine;
using UnityEngine.UI;

public class WelletecRec : MonoBehaviour
{
    private static WelletecRec _rec = null;
    private static int app_start_times = 0;

    public static WelletecRec Instance
    {
        get
        {
            // Resolves lazily by searching the scene for an instance and caching it. Logs an error
            // and returns null when none exists.
            if (_rec == null)
            {
                _rec = (WelletecRec) FindObjectOfType(typeof(WelletecRec));
                if (_rec == null)
                    Debug.LogError(typeof(WelletecRec) + "is nothing");
            }

            return _rec;
        }
    }

    void Awake()
    {
        if (this != Instance)
        {
            // Return right away: Destroy takes effect at the end of the frame, so without the
            // return the duplicate would run all the initialization again.
            Destroy(gameObject);
            return;
        }

        DontDestroyOnLoad(gameObject);
        GameworksSystem.InitAllSystem();
        XPlayerPrefs.Init();
        GameworksAppRate.Init();
        StartCoroutine(TryRateStars());
        SingletonMono<GWAppState>.Instance.Initialize();
        SingletonMono<GWAppState>.Instance.BindEvent_OnGameIsFocused(OnGameRefocused, "WelletecRec->OnGameRefocused");
        GameConsts.CheckJailBroken();
        SingletonMono<GameAdManager>.Instance.Init();
        GameIAPManager.Init();
    }

    IEnumerator TryRateStars()
    {
        // Runs only with a network connection. Two seconds after start it increments the saved
        // launch count, and launches 4 through 7 show the rate prompt: a stored 3 becomes 4 and
        // prompts, while a stored 7 becomes 8 and does not. The count is capped at 100 before it
        // is saved.
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            yield return new WaitForSeconds(2.0f);
            app_start_times = XPlayerPrefs.GetInt("APPSTART_TIMES", 0);
            app_start_times++;
            if (app_start_times >= 4 && app_start_times < 8)
            {
                GameworksAppRate.ShowRateApp();
            }

            if (app_start_times > 100)
            {
                app_start_times = 100;
            }

            XPlayerPrefs.SetInt("APPSTART_TIMES", app_start_times);
            XPlayerPrefs.Save();
            Debug.Log("app start times" + app_start_times);
        }
        else
        {
            yield break;
        }
    }

    public static void ShowWelletecAd()
    {
        var bundleID = GameConsts.BUNDLE_ID;
        SimpleWebview.ShowWebviewInformation(bundleID,
            SingletonMono<GameworksTrackerMgr>.Instance.GetChannelID(), Application.platform, () => { });
    }


    private bool isShownAd = false;
    private int count = 0;

    private void OnGameRefocused()
    {
        count++;
        // count rises on every refocus. From the second refocus on, outside the editor, isShownAd
        // is set once, and later refocuses skip this block.
        if (!isShownAd && count >= 2 && !Application.isEditor)
        {
            Debug.Log("OnGameRefocused");
            isShownAd = true;
        }
    }
}
