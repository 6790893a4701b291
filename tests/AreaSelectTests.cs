/*
 * Drives the game from the title through the area select carousel, the shop and the web view, and
 * checks what the player sees and what is saved. Each test seeds a save, launches, feeds scripted
 * steps through Do, then reads the object hierarchy, the printed screen text, the console output
 * and the save file on disk. Centred, Shown and AreaLook compare the carousel against the loaded
 * area and item tables.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class AreaSelectTests : GameTest
{
    /// <summary>
    /// Cells holds one AreaCell per open area, and Wait is the label of the waiting dialog shown
    /// during a purchase.
    /// </summary>
    const string Cells = "MainUI/AreaScrollManager/AreaScrollView/Content", Wait = "DialogCanvas/KakinWait(Clone)/WaitLabel";

    /// <summary>A player past the tutorial taps the title and lands on the area select.</summary>
    void Open(int stageClear, int lastArea, ulong playCt = 0)
    {
        // lastArea is saved as the last chosen area, which the carousel opens centred on.
        Saved(g => { g.TutorialSt = -1; g.StageClearNo = stageClear; g.ZenkaiSelectAreaNo = lastArea; g.PlayCt = playCt; });
        Launch();
        Do("wait 2", "click TouchGamen", "wait 1");
    }

    void OpenShop() { Open(7, 0); Do("click MainUI/ShopButton"); }

    /// <summary>
    /// Parsed from disk on each access, so assertions see what the game actually wrote rather than
    /// its in-memory data.
    /// </summary>
    JsonElement SaveFile => JsonDocument.Parse(File.ReadAllText(Path.Combine(Data, "GameData.json"))).RootElement;

    /// <summary>The areas whose cell shows its start mark (the centred one).</summary>
    static int[] Centred() => Enumerable.Range(0, Children(Cells).Length)
        .Where(i => Find(Cells + "/AreaCell" + i + "/StartImage").GetComponent<Image>().enabled).ToArray();

    /// <summary>The pick-up icons shown (null for a hidden slot) and the background picture on top.</summary>
    static string[] Shown()
    {
        var icons = Enumerable.Range(0, 3).Select(i => Find("MainUI/AreaScrollManager/PickUp/PickUp" + i)?.GetComponent<Image>().sprite.name);
        Transform top = Children("MainUI/AreaScrollManager/AreaBack").Last();
        // The top picture must be fully opaque, so a cross-fade still running fails here instead
        // of reporting the outgoing picture.
        Assert.Equal(1f, top.GetComponent<CanvasGroup>().alpha);
        return icons.Append(top.GetComponent<Image>().sprite.name).ToArray();
    }

    static string[] AreaLook(int area)
    {
        var data = Player.ExAreaData.param[area];
        // Built in the same shape as Shown: three icon names with null for EN_NON_ITEM, then the
        // area thumbnail.
        return data.PickUpItems.Select(k => k == EN_ITEM_KIND.EN_NON_ITEM ? null : Player.ExItemData.param[(int)k].IconName).Append(data.AreaThumnail).ToArray();
    }

    [Fact]
    public void TitleTapAfterTheTutorialShowsTheUnlockedAreasOnTheLastOne()
    {
        Open(7, 1);
        Assert.Contains("[scene] AreaSelectScene", Out.ToString());
        // With 7 stages cleared three areas are open, shown as cells 0 to 2, and the last chosen
        // area is 1.
        Assert.Equal(3, Children(Cells).Length);
        Assert.Contains(Cells + "/AreaCell2/Title: 区域3", Screen);
        Assert.Equal(new[] { 1 }, Centred());
        Assert.Equal(AreaLook(1), Shown());
    }

    [Fact]
    public void DraggingToAnAreaAndTappingItStartsItsBattle()
    {
        Open(7, 0);
        // Each area step is 128 pixels, since the later +128 drags move back one area each, so
        // -256 moves from area 0 to area 2.
        Do("drag AreaScrollView -256 0", "wait 1");
        Assert.Equal(new[] { 2 }, Centred());
        Assert.Equal(AreaLook(2), Shown());
        Do("click AreaCell2", "wait 1");
        Assert.Equal("MainScene", Scene);
        Assert.Equal(2, Player.SelectArea);
        Assert.Equal(2, SaveFile.GetProperty("ZenkaiSelectAreaNo").GetInt32());
    }

    [Fact]
    public void OffCentreTapIsIgnoredAndBackReturnsToTitle()
    {
        Open(7, 1);
        // Area 1 is centred, so both taps are off-centre and the scene must stay the same.
        Do("click AreaCell0", "click AreaCell2", "wait 1");
        Assert.Equal("AreaSelectScene", Scene);
        Do("click MainUI/BackButton", "wait 1");
        Assert.Equal("TitleScene", Scene);
    }

    [Fact]
    public void CarouselStopsAt21AreasAndHidesAnEmptyPickUpSlot()
    {
        // With 100 stages cleared the carousel still stops at 21 cells, opened on area 20.
        Open(100, 20);
        Assert.Equal(21, Children(Cells).Length);
        Assert.Equal(new[] { 20 }, Centred());
        // Area 19's table entry is changed before scrolling to it, so the hidden slot shows the
        // carousel reads the table when it displays an area.
        Player.ExAreaData.param[19].PickUpItems[1] = EN_ITEM_KIND.EN_NON_ITEM;
        Do("drag AreaScrollView 128 0", "wait 1");
        Assert.Equal(AreaLook(19), Shown());
        Assert.Null(Shown()[1]);
        Do("drag AreaScrollView 128 0", "wait 1");
        Assert.Equal(AreaLook(18), Shown());
    }

    [Fact]
    public void ShopShowsPricesAndAnUnpaidPurchaseGrantsNothing()
    {
        OpenShop();
        string[] prices = { "228", "60", "118", "228", "228", "18", "3", "18", "30" };
        // The enum member name gives each button's path, and the trailing newline makes the whole
        // price match, so "18" cannot match inside "118".
        for (int k = 0; k < prices.Length; k++) Assert.Contains("Shop/" + (EN_KAKIN_KIND)k + "/Price: ¥" + prices[k] + "\n", Screen);
        // At 0.7 seconds the waiting label is still up, and one more second later it is gone with
        // no tickets given.
        Do("click Shop/TICKET_M", "wait 0.7");
        Assert.Contains(Wait + ": 正在通讯・", Screen);
        Do("wait 1");
        Assert.Null(Find(Wait));
        Assert.Equal(0, Player.GameData.Ticket);
        Assert.Contains("TicketText: 0", Screen);
    }

    [Fact]
    public void PaidPurchaseGrantsThePackAndSavesIt()
    {
        OpenShop();
        com.norriria.gameworks.GameIAPManager.TestPaid = true;
        int lv = Player.GameData.PlayerLv;
        // TICKET_M gives 30 tickets and PLV_S one player level, both written to the save file.
        Do("click Shop/TICKET_M", "wait 2", "click Shop/PLV_S", "wait 2");
        Assert.Contains("TicketText: 30", Screen);
        Assert.Equal(30, SaveFile.GetProperty("Ticket").GetInt64());
        Assert.Equal(lv + 1, SaveFile.GetProperty("PlayerLv").GetInt32());
    }

    [Fact]
    public void AdRewardsFailWithTheNetworkMessageAndGiveNothing()
    {
        OpenShop();
        int lv = Player.GameData.PlayerLv;
        Do("click Shop/TimeReward");
        Assert.Contains("Shop/InfoPanel/Info2: 请检查您的网络", Screen);
        Do("click Shop/InfoPanel/CloseButton", "click Shop/Reward2");
        Assert.Contains("Shop/InfoPanel/Info2: 请检查您的网络", Screen);
        // Neither reward writes its prefs key or changes the level.
        Assert.Equal(0, PlayerPrefs.GetInt("shop2"));
        Assert.Equal(0, PlayerPrefs.GetInt("time"));
        Assert.Equal(lv, Player.GameData.PlayerLv);
    }

    [Fact]
    public void TimedRewardCountsDownWhileItsDeadlineIsAhead()
    {
        OpenShop();
        // Seconds since 1970 on the local clock, so the deadline written below is 125 seconds
        // ahead.
        int now = (int)(DateTime.Now - TimeZoneInfo.ConvertTimeFromUtc(new DateTime(1970, 1, 1), TimeZoneInfo.Local)).TotalSeconds;
        PlayerPrefs.SetInt("time", now + 125);
        Do("click Shop/TimeReward");
        // Reads the time after the full-width colon, e.g. "2:05", which Seconds turns into 125.
        string Left() => Screen.Split('\n').Single(l => l.StartsWith("Shop/InfoPanel/Info: 剩余时间：")).Split('：')[1].Trim();
        int Seconds(string t) => int.Parse(t.Split(':')[0]) * 60 + int.Parse(t.Split(':')[1]);
        int first = Seconds(Left());
        // The range allows for a couple of seconds passing between writing the deadline and
        // showing it.
        Assert.InRange(first, 123, 125);
        Do("wait 1");
        Assert.Equal(first - 1, Seconds(Left()));
        Assert.DoesNotContain("GameAdManager.ShowVideo", Out.ToString());
    }

    [Fact]
    public void WebViewOnReturningToTheAppHidesTheFadeAndStopsTimeUntilClosed()
    {
        Saved(g => { g.TutorialSt = -1; g.PlayCt = 1; });
        Launch();
        Do("wait 2", "click TouchGamen", "wait 0.1");
        Assert.NotNull(Find("FadeCanvas"));
        // Resuming while the fade is up replaces it with the web view and stops time, and closing
        // the view brings both back.
        Do("resume");
        Assert.NotNull(Find("DialogCanvas/WebView(Clone)"));
        Assert.Null(Find("FadeCanvas"));
        Assert.Equal(0f, Time.timeScale);
        Do("click DialogCanvas/WebView(Clone)/CloseButton");
        Assert.Null(Find("DialogCanvas/WebView(Clone)"));
        Assert.NotNull(Find("FadeCanvas"));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void AfterTheWebViewTheBackKeyClosesTheOpenShopThenLeaves()
    {
        // With playCt 1 the resume opens the web view over the shop, and each back press then
        // closes one layer: the web view, the shop, and finally the area select for the title.
        Open(7, 0, playCt: 1);
        Do("click MainUI/ShopButton");
        Do("resume");
        Do("wait 0.1", "back", "wait 0.1");
        Assert.Null(Find("DialogCanvas/WebView(Clone)"));
        Do("back", "wait 0.1");
        Assert.Null(Find("Shop"));
        Assert.NotNull(Find("MainUI"));
        Do("back", "wait 1");
        Assert.Equal("TitleScene", Scene);
    }
}
