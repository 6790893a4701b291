// Stand-in for the game's ad wrappers AdManager and GameAdManager: no ad is ever ready and every video fails.
using System;
using UnityEngine;

public class AdManager : MonoBehaviour
{
    [HideInInspector]
    public bool AdmobEndVideoFlg;
    [HideInInspector]
    public bool KakinDialogFlg;
    [HideInInspector]
    public bool CustomBannerFlg;

    static AdManager kept;

    void Awake()
    {
        if (kept != null && kept != this)
        {
            Destroy(gameObject);
            return;
        }
        kept = this;
        DontDestroyOnLoad(gameObject);
    }

    public bool ShowInterstitial()
    {
        Console.WriteLine("AdManager.ShowInterstitial: no ad ready");
        return false;
    }

    public bool CheckMoviewJyunbi() { return false; }

    public void MovieRewardPlay() { Console.WriteLine("AdManager.MovieRewardPlay: no video ready"); }

    public void ShowCustomBanner() { CustomBannerFlg = false; }

    public void HideCustomBanner() { CustomBannerFlg = false; }
}

public class GameAdManager : com.norriria.gameworks.SingletonMono<GameAdManager>
{
    public void Init() { Console.WriteLine("GameAdManager.Init"); }

    public bool CheckInterstitialTime() { return false; }

    public void ShowInterstitial() { Console.WriteLine("GameAdManager.ShowInterstitial: no ad ready"); }

    public void ShowVideo(Action onSuccess, Action onFail)
    {
        Console.WriteLine("GameAdManager.ShowVideo: failed");
        if (onFail != null) onFail();
    }
}
