/*
 * Runs the shop screen: buy buttons pass a purchase kind to the shared Purchaser, while free
 * rewards are gated behind a rewarded video from GameAdManager and a limit saved in PlayerPrefs.
 * The timed reward stores an expiry in Unix seconds under "time", and while it is pending a
 * coroutine counts it down on shopInfo. The daily rewards store a yyyyMMdd day number per button
 * under "shop"+id, taken from a web clock with the device date as fallback. Singletons are cached
 * in Awake, and Start hides the panel and takes over the game manager's back-button action, which
 * saves player data before handing control back through ManagerObj.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using System.Text.RegularExpressions;
using System.Net;
using System.Text;
using com.norriria.gameworks;
using UnityEngine;
using UnityEngine.UI;

public class ShopManagerScript : MonoBehaviour
{
    /// <summary>
    /// Message panel shared by both reward flows; shopInfo carries the countdown and shopinfo2 the
    /// network or already-claimed message, and each flow shows one of the two and hides the other.
    /// </summary>
    public GameObject ui;
    public Text shopInfo;
    public Text shopinfo2;

    [SerializeField] private GameObject ManagerObj;
    [SerializeField] private BuyScript[] BuySc;

    private PlayerDataManagerScript PDataMSc = null;

    private Purchaser Purch = null;

    /// <summary>
    /// Seconds until the timed reward may be claimed again; zero or negative means it is available.
    /// </summary>
    private int TimeLeft;
	// Use this for initialization
	void Awake () {

        // Both singletons are resolved in Awake, before any Start runs, so the button handlers and
        // BackButtonOn can use them directly.
        Purch = SingletonMonoBehaviour<Purchaser>.Instance;
        PDataMSc = SingletonMonoBehaviour<PlayerDataManagerScript>.Instance;
        
    }

    public void onHideUi() {

        ui.SetActive(false);
    }
	
    void Start()
    {
        ui.SetActive(false);
        // Assignment replaces any back action registered earlier, so the device back button routes
        // to BackButtonOn until another script assigns its own.
        SingletonMonoBehaviour<GameManagerScript>.Instance.BackButtonAction = () => { this.BackButtonOn(); };
    }
	
	/// <summary>
	/// Each kind maps to exactly one Purchaser call; a kind not listed here does nothing.
	/// </summary>
	public void BuyButtonOn( EN_KAKIN_KIND kakin_kind ) {

        if (kakin_kind == EN_KAKIN_KIND.TICKET_S) {

            Purch.Buy_Ticket_S_Consumable();
        }
        else if (kakin_kind == EN_KAKIN_KIND.TICKET_M) {

            Purch.Buy_Ticket_M_Consumable();
        }
        else if (kakin_kind == EN_KAKIN_KIND.TICKET_L) {

            Purch.Buy_Ticket_L_Consumable();
        }
        else if (kakin_kind == EN_KAKIN_KIND.TICKET_LL) {

            Purch.Buy_Ticket_LL_Consumable();
        }
        else if (kakin_kind == EN_KAKIN_KIND.TICKET_ONE) {

            Purch.Buy_Ticket_ONE_Consumable();
        }
        else if (kakin_kind == EN_KAKIN_KIND.PLV_S) {

            Purch.Buy_PlayerLv_S_Consumable();
        }
        else if (kakin_kind == EN_KAKIN_KIND.PLV_L) {

            Purch.Buy_PlayerLv_L_Consumable();
        }
        else if (kakin_kind == EN_KAKIN_KIND.ALV_S) {

            Purch.Buy_AnimaLv_S_Consumable();
        }
        else if (kakin_kind == EN_KAKIN_KIND.ALV_L) {

            Purch.Buy_AnimaLv_L_Consumable();
        }
    }

    public void DrawTicketNum() {

        // SendMessage calls DrawTicket on every component of ManagerObj that defines it, so the
        // ticket count is redrawn by whichever script owns that display.
        ManagerObj.SendMessage("DrawTicket");
    }

    public void BackButtonOn() {

        SoundManager.Instance.PlaySE(EN_SE_SYSTEM.SE_PIKO_OK);

        // Player data is saved before the shop hands back to the manager, so rewards granted here
        // are kept.
        PDataMSc.SaveData();
        ManagerObj.SendMessage("ShopBackButtonOn");
    }

    //计时器
    private int ConvertDateTimeToInt(DateTime time)
    {
        // 1970-01-01 is treated as UTC and shifted to local time, so subtracting it from a local
        // time such as DateTime.Now gives Unix seconds, which are then cast to int.
        DateTime dt = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        return (int)(time - dt).TotalSeconds;
    }

    public void onTimeclick()
    {
        int now = ConvertDateTimeToInt(System.DateTime.Now);
        // GetInt returns 0 when no expiry has been saved, so TimeLeft comes out negative and the
        // first click goes straight to the video.
        int then = PlayerPrefs.GetInt("time");
        TimeLeft = then - now;
        Debug.Log( TimeLeft);
        if (TimeLeft <= 0)
        {
            SingletonMono<GameAdManager>.Instance.ShowVideo(() =>
            {
                // Only a finished video sets the next expiry, 1800 seconds from now, and grants
                // reward 1; the failure callback shows the network message and leaves the timer
                // untouched.
                PlayerPrefs.SetInt("time", ConvertDateTimeToInt(System.DateTime.Now) + 1800);
                Debug.Log(ConvertDateTimeToInt(System.DateTime.Now));
                getReward(1);
            },
            () => {

                shopinfo2.text = "请检查您的网络";
                ui.SetActive(true);
                shopInfo.gameObject.SetActive(false);
                shopinfo2.gameObject.SetActive(true);

            });

        }
        else
        {
            // Started by name, so the countdown of an earlier click can be stopped by name and
            // only one runs on the text.
            StopCoroutine("TimeCountDown");
            StartCoroutine("TimeCountDown", TimeLeft);
            ui.SetActive(true);
            shopInfo.gameObject.SetActive(true);
            shopinfo2.gameObject.SetActive(false);

        }

    }
    
    public void onButtonClick( int id)
    {
        // Each button keeps its own key, for example id 2 uses "shop2", holding the yyyyMMdd day
        // of its last claim.
        string sid = "shop" + id;

        Debug.Log(PlayerPrefs.GetInt(sid));
        Debug.Log(PlayerPrefs.GetInt(sid) + 1);

        // Because the stored value is a yyyyMMdd number, any later day is at least the stored
        // value plus one, while the same day is not; 0 is the GetInt default for a button never
        // claimed.
        if ((GetBeiJingTime() >= (PlayerPrefs.GetInt(sid) + 1)) || (PlayerPrefs.GetInt(sid) == 0))
        {
            SingletonMono<GameAdManager>.Instance.ShowVideo(() => {
            	// The day is fetched again when the video finishes and is stored before the reward
            	// is granted.
            	PlayerPrefs.SetInt(sid, GetBeiJingTime());
                getReward(id);
            },
            () => {

                shopinfo2.text = "请检查您的网络";
                ui.SetActive(true);
                shopInfo.gameObject.SetActive(false);
                shopinfo2.gameObject.SetActive(true);

            });
        }
        else
        {

            shopinfo2.gameObject.SetActive(true);
            shopinfo2.text = "今天已经领取过了，请明天在来哦！";
            ui.SetActive(true);
            shopInfo.gameObject.SetActive(false);

        }

	}

    /// <summary>
    /// Ids 1 to 3 grant the same items as the small ticket, player-level and anima-level purchases;
    /// any other id grants nothing.
    /// </summary>
    void getReward( int id )
    {
        switch (id)
        {

            case 1:
                Purch.Buy_Ticket_S_Consumable();
                break;
            case 2:
                Purch.Buy_PlayerLv_S_Consumable();
                break;
            case 3:
                Purch.Buy_AnimaLv_S_Consumable();
                break;
        }

    }



    IEnumerator TimeCountDown(int time) {

        while (true) {

            // For example, time 125 shows 2:05; the zero padding comes from the format string
            // applied to the float remainder.
            int _minute = time / 60;
            float _second = time % 60;
			shopInfo.text = "剩余时间：" +_minute + ":" + string.Format("{0:00}",_second);
            // On reaching 0 the panel is hidden and the coroutine ends instead of counting below
            // zero, and TimeLeft is reset to 0.
            if (time <= 0){
                TimeLeft = 0;
                ui.SetActive(false);
                yield break;
            }
            time--;
            // WaitForSeconds follows Time.timeScale, so the display can drift from the stored
            // expiry, which onTimeclick recomputes on each click.
            yield return new WaitForSeconds(1);
        }

    }

    public static int GetBeiJingTime()
    {
		bool ok = false;
		string dateTime = string.Empty;
		try
		{
			// Fetches a web page that embeds a server timestamp and reads it as GBK text.
			HttpWebRequest httpWRQ = (HttpWebRequest)WebRequest.Create("http://open.baidu.com/special/time/");
			httpWRQ.Headers.Add("content", "text/html; charset=gbk");
			using HttpWebResponse httpWRS = (HttpWebResponse)httpWRQ.GetResponse();
			using System.IO.Stream stream = httpWRS.GetResponseStream();
			using System.IO.StreamReader streamReader = new System.IO.StreamReader(stream, System.Text.Encoding.GetEncoding("gbk"));
			string html = streamReader.ReadToEnd();
			Func<string, string> regCallback = p =>
			{
				// Lookbehind and lookahead capture only the text between the call's opening
				// parenthesis and the next closing one; with no match, indexing [0] throws and the
				// catch falls back.
				Regex r = new Regex("(?<=baidu_time\\().*?(?=\\))");
				return r.Matches(p)[0].Value;
			};
			// Only the first 10 characters are kept as whole Unix seconds; any further digits are
			// dropped.
			string seconds = regCallback(html).Substring(0, 10);
			DateTime dt = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
			// Appending seven zeros multiplies the seconds by 10,000,000, turning them into
			// 100-nanosecond TimeSpan ticks, so S seconds becomes a span of exactly S seconds.
			long t = long.Parse(seconds + "0000000");
			TimeSpan toNow = new TimeSpan(t);
			// Adding the span to the local-time epoch gives local time, formatted as an 8-digit
			// yyyyMMdd string that int.Parse turns into a comparable day number.
			dateTime = dt.Add(toNow).ToString("yyyyMMdd");
			ok = true;
		}
		catch (Exception)
		{ }
		finally
		{
			// Any failure in the request, the match or the parse leaves ok false, so the device's
			// own date is used instead.
			if (!ok)
				dateTime = DateTime.Now.ToString("yyyyMMdd");
		}

		return int.Parse(dateTime);

    }
}
