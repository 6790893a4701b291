/*
 * Checks the purchase example scene, opened by launching it directly. Each button label comes from
 * the price table. Failed buys, restore, the ad buttons and share report their results in
 * OutputMessage and the captured host log. Prefs written through XPlayerPrefs outlast a relaunch
 * in the same save folder. GodTouch follows the host pointer's presses and releases.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using com.norriria.gameworks;
using Game.Managers;
using GodTouches;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PanelTests : GameTest
{
    /// <summary>
    /// Every path below is built under the scene's base panel, and Item1 is the second product's
    /// button.
    /// </summary>
    const string P = "PurchaseExample/BasePanel/";
    const string Item1 = P + "Items/UIItem_1/Button";

    void Open() => Launch("PurchaseExample");

    [Fact]
    public void PanelShowsPricesBuysFailAndReportsAdsRestoreAndShare()
    {
        Open();
        Assert.Contains(P + "Items/UIItem_0/Button/Text: CNY18", Screen);
        Assert.Contains(Item1 + "/Text: CNY228", Screen);
        // Both buys fail, because GameTest turns off test purchases. After 1.6 s the two failures
        // are added to the output message in click order.
        Do("click " + P + "Items/UIItem_0/Button", "click " + Item1, "wait 1.6");
        Assert.Contains(P + "OutputMessage:  / Buy lvup_player_s.com.elvirix Fail! / Buy ticket_ll.com.elvirix Fail!", Screen);
        Do("click " + P + "ButtonRestore", "click " + P + "ButtonShowInst", "click " + P + "ButtonShowVideo");
        Assert.Contains(P + "OutputMessage:  / Got RestorePurchase ID list  / 尝试播放插屏广告 / 播放视频广告失败", Screen);
        Assert.Contains("GameAdManager.ShowInterstitial", Out.ToString());
        Do("click " + P + "ButtonShare", "wait 0.5");
        // Share writes a screen capture under the test's save folder and hands its path to the
        // share call, which is logged with the title, text and info URL.
        string capture = Data + "/datas/screencapture.jpg";
        Assert.True(File.Exists(capture));
        Assert.Contains("GameworksNativeShare.Share 游戏标题 | 微博内容 | " + GameConsts.GAME_INFO_URL + " | " + capture, Out.ToString());
    }

    [Fact]
    public void PrefsKeepTestAcrossStartsAndDeleteReenablesThePurchasedItem()
    {
        Open();
        // The first launch in a new folder logs [null]; after a relaunch the same folder gives
        // [test].
        Assert.Contains("XPlayerPrefs test [null]", Out.ToString());
        // A nonzero int stored under a product ID makes that product's button read Purchased and
        // stop taking clicks after the next launch.
        XPlayerPrefs.SetInt("ticket_ll.com.elvirix", 1);
        Open();
        Assert.Contains("XPlayerPrefs test [test]", Out.ToString());
        Assert.Contains(Item1 + "/Text: Purchased", Screen);
        Assert.False(Find(Item1).GetComponent<Button>().interactable);
        Do("click " + P + "ButtonDeletePrefs");
        Assert.Contains(Item1 + "/Text: CNY228", Screen);
        Assert.True(Find(Item1).GetComponent<Button>().interactable);
        // The output is cleared so that the next [null] must come from this launch and not from
        // the first one.
        Out.GetStringBuilder().Clear();
        Open();
        Assert.Contains("XPlayerPrefs test [null]", Out.ToString());
    }

    [Fact]
    public void GodTouchFollowsTheHostPointer()
    {
        Open();
        Assert.Equal(GodPhase.None, GodTouch.GetPhase());
        // Pressing a button starts a touch at that button's position, (0, 100, 0), and a frame
        // later the phase is Stationary.
        Do("down " + P + "ButtonShare");
        Assert.Equal(GodPhase.Began, GodTouch.GetPhase());
        Assert.Equal(new Vector3(0, 100, 0), GodTouch.GetPosition());
        Do("wait 0.1");
        Assert.Equal(GodPhase.Stationary, GodTouch.GetPhase());
        // Pressing on another button while the touch is down counts as a move. The delta is the
        // new position minus the old: (0, −400) − (0, 100) = (0, −500).
        Do("down " + P + "ButtonRestore");
        Assert.Equal(GodPhase.Moved, GodTouch.GetPhase());
        Assert.Equal(new Vector3(0, -400, 0), GodTouch.GetPosition());
        Assert.Equal(new Vector3(0, -500, 0), GodTouch.GetDeltaPosition());
        Do("up " + P + "ButtonRestore");
        Assert.Equal(GodPhase.Ended, GodTouch.GetPhase());
        // A frame after Ended the phase is back to None, and the position is zero.
        Do("wait 0.1");
        Assert.Equal(GodPhase.None, GodTouch.GetPhase());
        Assert.Equal(Vector3.zero, GodTouch.GetPosition());
    }

    [Fact]
    public void PriceTableFindsAnyCaseButUpdatesExactKeysOnly()
    {
        // The static table outlives each test, so the prices are copied first and written back in
        // finally.
        var kept = IAPProductstTable.Data.ToDictionary(i => i.PurchaseID, i => new GProductPrice { Price = i.Price, LocalizedPrice = i.LocalizedPrice, CurrencyType = i.CurrencyType });
        try
        {
            Open();
            // Only the exactly spelled key changes a price: the upper-case key leaves UIItem_0 at
            // CNY18, while the other shows USD1.99.
            IAPProductstTable.UpdatePrice(new Dictionary<string, GProductPrice>
            {
                ["LVUP_PLAYER_S.com.elvirix"] = new GProductPrice { Price = "9", LocalizedPrice = "9", CurrencyType = "USD" },
                ["ticket_ll.com.elvirix"] = new GProductPrice { Price = "2", LocalizedPrice = "1.99", CurrencyType = "USD" },
            });
            Do("click " + P + "ButtonGetPrice");
            Assert.Contains(P + "Items/UIItem_0/Button/Text: CNY18", Screen);
            Assert.Contains(Item1 + "/Text: USD1.99", Screen);
            // Lookup by ID ignores case and returns the same entry as lookup by enum; an ID not in
            // the table gives null.
            Assert.Same(IAPProductstTable.GetItem(E_ITEMIAPType.ITEMTEST), IAPProductstTable.GetItem("TICKET_LL.COM.ELVIRIX"));
            Assert.Null(IAPProductstTable.GetItem("ticket_xl.com.elvirix"));
        }
        finally { IAPProductstTable.UpdatePrice(kept); }
    }
}
