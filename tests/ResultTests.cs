/*
 * Checks the result screen. Result sets the run's values on the player data, then loads
 * ResultScene, so the screen is built from those values on load. Save parses GameData.json from
 * disk on each read, so assertions see what was written, not what is held in memory. Board reads
 * the HighScore records from ncmb.json in the save folder, and Rival adds records there before the
 * scene loads, so rank and record tests can set up the scores ahead of the player's.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using NCMB;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ResultTests : GameTest
{
    /// <summary>
    /// Popup, Story and Rows are the paths of the OK popup, the story overlay and the item list's
    /// content.
    /// </summary>
    const string Popup = "DialogCanvas/OKPopup(Clone)", Story = "DialogCanvas/StageStory(Clone)", Rows = "ItemView/Scroll/Content";

    static ResultManagerScript Rm => Find("ResultManager").GetComponent<ResultManagerScript>();
    static GameDataClass Game => Player.GameData;

    /// <summary>The result screen reached as a battle's end reaches it: the run values set, then the scene asked for.</summary>
    void Result(long point, long max, Action<PlayerDataManagerScript> run = null)
    {
        Launch();
        Player.KonkaiPoint = point;
        Game.MaxPoint = max;
        run?.Invoke(Player);
        SceneManager.LoadScene("ResultScene");
        // The second of waiting lets the result screen finish building and any dialog open.
        Do("wait 1");
    }

    /// <summary>Presses a button and returns the scene it leads to.</summary>
    string Leave(string button)
    {
        Do("click " + button, "wait 1");
        // Scene takes the last [scene] line in the captured output, so it names where the button
        // led.
        return Scene;
    }

    string Face() => Playing(Rm.PAnimeSS_Root);
    /// <summary>
    /// Parses the saved file anew on every read.
    /// </summary>
    JsonElement Save => JsonDocument.Parse(File.ReadAllText(Path.Combine(Data, "GameData.json"))).RootElement;
    static Transform Row(int i) => Children(Rows)[i];
    /// <summary>
    /// Returns an empty array when the list isn't in the scene, so a closed item view reads as zero
    /// titles.
    /// </summary>
    static string[] Titles() => Find(Rows)?.transform.Cast<Transform>().Select(r => r.Find("Title").GetComponent<TMPro.TextMeshProUGUI>().text).ToArray() ?? new string[0];
    static string Name(EN_ITEM_KIND k) => Player.ExItemData.param[(int)k].Name;

    /// <summary>The HighScore records in the leaderboard stand-in, by id.</summary>
    Dictionary<string, long> Board() => JsonSerializer.Deserialize<Dictionary<string, Dictionary<string, Dictionary<string, JsonElement>>>>(
        File.ReadAllText(Path.Combine(Data, "ncmb.json")))["HighScore"].ToDictionary(o => o.Key, o => o.Value["Score"].GetInt64());

    static void Rival(long score)
    {
        // A HighScore record under the name rival; saving it before the scene loads puts it on the
        // board ahead of the player's score.
        var o = new NCMBObject("HighScore");
        o["Name"] = "rival";
        o["Score"] = score;
        o.SaveAsync();
    }

    [Fact]
    public void ScoreBestRankFaceAndNewBestBadgeShow()
    {
        // With score and best equal and no other records, the badge shows, rank 1 is displayed and
        // saved, and the face is anime_Good.
        Result(1234567, 1234567);
        Assert.Contains("MainUI/NowScore: 1,234,567", Screen);
        Assert.Contains("MainUI/HiScore: 1,234,567", Screen);
        Assert.Contains("MainUI/NewHiScore: NEW RECORD", Screen);
        Assert.Contains("MainUI/Ranking/RankingText: 1", Screen);
        Assert.Equal("anime_Good", Face());
        Assert.Equal(1, Save.GetProperty("Ranking").GetInt32());
    }

    [Theory]
    [InlineData(499, 5000, false, "anime_Bad")]
    [InlineData(500, 5000, false, "anime_Normal")]
    [InlineData(500, 5000, true, "anime_Good")]
    [InlineData(0, 0, false, "anime_Normal")]
    public void FaceIsGoodForABestOrClearBadUnderATenthOfTheBest(long point, long max, bool clear, string face)
    {
        // 499 against a best of 5000 is under a tenth and gives anime_Bad; exactly 500 gives
        // anime_Normal. An area clear gives anime_Good at 500. A score of 0 against 0 gets the
        // badge but the face anime_Normal.
        Result(point, max, p => p.AreaClearFlg = clear);
        Assert.Equal(face, Face());
        Assert.Equal(point == max, Find("MainUI/NewHiScore") != null);
    }

    [Fact]
    public void DialogsComeOneAtATimeInTheirOrderEachClosingIntoTheNext()
    {
        // Sets the flags for every dialog at once, to check that they open one at a time in a
        // fixed order.
        Result(100, 900, p =>
        {
            // The three 0 entries get no row; only the first entry, flagged in NewSkinFlg, gets
            // the New mark.
            p.DropSkinData = new EN_ITEM_KIND[] { EN_ITEM_KIND.EN_ATK_UP1, EN_ITEM_KIND.EN_TICKET, 0, 0, 0 };
            p.NewSkinFlg = new[] { true, false, false, false, false };
            p.ResultNextAreaFlg = true;
            p.GameData.ReviewCt = 0;
            p.SpAnimaGetFlg = p.P3_4DialogFlg = p.P4_5DialogFlg = true;
        });
        const string drop = "DialogCanvas/DropItemDialog(Clone)";
        Assert.Contains(drop + "/Item0/Name: " + Name(EN_ITEM_KIND.EN_ATK_UP1), Screen);
        Assert.NotNull(Find(drop + "/Item0/New"));
        Assert.Contains(drop + "/Item1/Name: " + Name(EN_ITEM_KIND.EN_TICKET), Screen);
        Assert.Null(Find(drop + "/Item1/New"));
        Assert.Null(Find(drop + "/Item2"));
        Do("click " + drop + "/CloseButton", "wait 0.1");
        // After the drop dialog comes the area unlock popup, because ResultNextAreaFlg is set.
        Assert.Contains(Popup + "/Title: 区域解锁", Screen);
        Do("click " + Popup + "/Button0", "wait 0.1");
        Assert.NotNull(Find("DialogCanvas/ReviewDialog(Clone)"));
        // ReviewCt 0 opens the review dialog next; closing it with back sets ReviewCt to 10.
        Do("back", "wait 0.1");
        Assert.Equal(10, Game.ReviewCt);
        Assert.Contains(Popup + "/Title: 完美收集的报酬", Screen);
        // The remaining popups come from SpAnimaGetFlg, then P3_4DialogFlg, then P4_5DialogFlg,
        // the last two showing 4 and then 5.
        Do("click " + Popup + "/Button0", "wait 0.1");
        Assert.Contains("变更为<color=#FF0000> 4 </color>", Screen);
        Do("click " + Popup + "/Button0", "wait 0.1");
        Assert.Contains("变更为<color=#FF0000> 5 </color>", Screen);
        Do("click " + Popup + "/Button0", "wait 0.1");
        Assert.Null(Find(Popup));
        // With ResultNextAreaFlg set, the next-area button is shown and the retry button is not.
        Assert.NotNull(Find("MainUI/AreaNextButton"));
        Assert.Null(Find("MainUI/RetryButton"));
        Assert.Equal("AreaSelectScene", Leave("MainUI/AreaNextButton"));
    }

    [Fact]
    public void RetryStartsTheBattleAgainAndAreaSelectLeavesSavingTheCompanion()
    {
        Result(100, 900);
        Assert.Null(Find("MainUI/AreaNextButton"));
        Assert.Equal("MainScene", Leave("MainUI/RetryButton"));
        // SelectAnima NORMAL_LV2 set for this run is saved as NORMAL_LV1 once the player leaves by
        // the area button.
        Result(100, 900, p => p.GameData.SelectAnima = EN_ANIMA_KIND.EN_NORMAL_LV2);
        Assert.Equal("AreaSelectScene", Leave("MainUI/AreaButton"));
        Assert.Equal((int)EN_ANIMA_KIND.EN_NORMAL_LV1, Save.GetProperty("SelectAnima").GetInt32());
    }

    [Fact]
    public void TheScoreIsRecordedOnTheBoardAndABetterRunRaisesTheRecord()
    {
        // Rivals at 3000 and 1000 put 2000 in second place, and the record is stored under this
        // save's RankingID.
        Result(2000, 2000, p => { Rival(3000); Rival(1000); });
        Assert.Contains("MainUI/Ranking/RankingText: 2", Screen);
        string id = Game.RankingID;
        Assert.Equal(2000, Board()[id]);
        Assert.Equal(2, Game.BestRankingNum);

        // A better run replaces the same ID's score rather than adding a record, so three scores
        // remain, 1000, 3000 and 5000. BestRankingNum becomes 1, and RankUpFlg is set.
        Result(5000, 5000);
        Assert.Contains("MainUI/Ranking/RankingText: 1", Screen);
        Assert.Equal(new long[] { 1000, 3000, 5000 }, Board().Values.OrderBy(s => s));
        Assert.Equal(5000, Board()[id]);
        Assert.Equal((1, true), (Game.BestRankingNum, Player.RankUpFlg));
    }

    [Fact]
    public void AWorseRunSendsNothingAndRecountsOnlyRanksUnder20KeepingTheBestRank()
    {
        Result(2000, 2000);
        string id = Game.RankingID;
        // A run below the best sends nothing. A saved Ranking of 25 is shown as it is, even though
        // the rival at 2500 now stands above.
        Result(100, 2000, p => { Rival(2500); p.GameData.Ranking = 25; });
        Assert.Equal(2000, Board()[id]);
        Assert.Contains("MainUI/Ranking/RankingText: 25", Screen);
        // A saved Ranking of 5 is recounted to 2 behind that rival, while BestRankingNum stays 1
        // from the earlier run.
        Result(100, 2000, p => p.GameData.Ranking = 5);
        Assert.Contains("MainUI/Ranking/RankingText: 2", Screen);
        Assert.Equal((1, false), (Game.BestRankingNum, Player.RankUpFlg));
        Assert.Equal(2000, Board()[id]);
    }

    [Fact]
    public void ANewlyClearedStagesStoryPlaysOverTheResultThenTheDialogsGoOn()
    {
        // A first clear of stage 1 plays its story before any popup, with the story music.
        Result(100, 900, p => { p.KonkaiClearStageNo = 1; p.ResultNextAreaFlg = true; });
        Assert.Contains("[sound] BGM_STORY", Out.ToString());
        Assert.Null(Find(Popup));
        var texts = SingletonMonoBehaviour<GTextDataScript>.Instance.TutoSetumeiString;
        Do("click " + Story + "/SkipButton");
        // The screen dump shows line breaks as " / ", so the expected tutorial text is converted
        // the same way. The story shows entries 2 and 3 of TutoSetumeiString.
        Assert.Contains(Story + "/Images/TutoImage(Clone)/Setumei: " + texts[2].Replace("\n", " / "), Screen);
        Do("click " + Story + "/TouchArea", "wait 0.1");
        Assert.Contains(Story + "/Images/TutoImage(Clone)/Setumei: " + texts[3].Replace("\n", " / "), Screen);
        Do("click " + Story + "/TouchArea", "wait 0.1");
        Assert.Null(Find(Story));
        Assert.Contains(Popup + "/Title: 区域解锁", Screen);
        // Only after the story closes does the area unlock popup follow, and StageClearNo is saved
        // as 1.
        Assert.Equal(1, Save.GetProperty("StageClearNo").GetInt32());

        // Going from 62 to 65 plays no story and still saves 65.
        Result(100, 900, p => { p.GameData.StageClearNo = 62; p.KonkaiClearStageNo = 65; });
        Assert.Null(Find(Story));
        Assert.Equal(65, Save.GetProperty("StageClearNo").GetInt32());
    }

    [Fact]
    public void Story3GuidesItemButtonTabRewardUpgradeBuyAndBackEachByItsButton()
    {
        Result(100, 900, p => { p.GameData.StageClearNo = 2; p.KonkaiClearStageNo = 3; });
        // In stage 3's story the item view opens only through the story's own item button.
        Do("click " + Story + "/SkipButton", "wait 2", "click " + Story + "/TouchArea", "wait 1");
        Assert.Null(Find("ItemView"));
        Do("click " + Story + "/ItemButton", "wait 1");
        Assert.NotNull(Find("ItemView"));
        Do("click " + Story + "/Tab1Button", "wait 2");
        Assert.Equal(12, Titles().Length);
        Assert.Contains("「" + Name(EN_ITEM_KIND.EN_TICKET) + "」", Screen);
        Do("click " + Story + "/KakeraMask", "wait 2", "click " + Story + "/KakeraMask", "wait 2");
        // The two KakeraMask steps leave 11 tickets. Upgrading ATK_UP1 to level 1 costs one,
        // leaving 10, and buying ANIMA_ATK_UP1 spends the last 10.
        Assert.Contains("Header/TicketText: 11", Screen);
        Do("click " + Story + "/KyoukaButton", "click " + Story + "/TouchArea", "wait 2", "click " + Story + "/TouchArea", "wait 2");
        Assert.Contains("Header/TicketText: 10", Screen);
        Assert.Equal(1, Game.ItemLv[(int)EN_ITEM_KIND.EN_ATK_UP1]);
        Assert.Contains(Story + "/StoryText: <alpha=#FF>请点击" + Name(EN_ITEM_KIND.EN_ANIMA_ATK_UP1) + "的「交换」按钮。", Screen);
        Do("click " + Story + "/BuyButton", "click " + Story + "/TouchArea", "wait 2", "click " + Story + "/TouchArea", "wait 2");
        Assert.Contains("Header/TicketText: 0", Screen);
        Assert.Equal(1, Game.ItemLv[(int)EN_ITEM_KIND.EN_ANIMA_ATK_UP1]);
        // The story's back button closes both the item view and the story; StageClearNo 3 and the
        // bought level are saved.
        Do("click " + Story + "/BackButton", "wait 0.1");
        Assert.Null(Find("ItemView"));
        Assert.Null(Find(Story));
        Assert.NotNull(Find("MainUI"));
        Assert.Equal(3, Save.GetProperty("StageClearNo").GetInt32());
        Assert.Equal(1, Save.GetProperty("ItemLv")[(int)EN_ITEM_KIND.EN_ANIMA_ATK_UP1].GetInt32());
    }

    [Fact]
    public void OnTheThirdPlayTheUnreadyAdLeavesQqAndHowToQqAndSpecialWork()
    {
        // With PlayCt 3 the present button is absent, while the Line and Special buttons still
        // call through to the host.
        Result(100, 900, p => p.GameData.PlayCt = 3);
        Assert.Null(Find("MainUI/PrezentButton"));
        Do("click MainUI/LineButton", "click MainUI/SpecialButton");
        Assert.Contains("GWCoreUtils.JoinQQGroup", Out.ToString());
        Assert.Contains("SimpleWebview.ShowWebviewInformation", Out.ToString());
        Do("click MainUI/HowToButton");
        Assert.Contains("DialogCanvas/HowToDialog(Clone)/Title: 玩法", Screen);
        // While the HowTo dialog covers the screen, the host refuses the click on the shop button
        // with an ArgumentException.
        Assert.Contains("covered by DialogCanvas/HowToDialog(Clone)", Assert.Throws<ArgumentException>(() => Do("click MainUI/ShopButton")).Message);
        Do("click DialogCanvas/HowToDialog(Clone)/CloseButton", "wait 0.1");
        Assert.Null(Find("DialogCanvas/HowToDialog(Clone)"));
        Do("click MainUI/ShopButton");
        Assert.NotNull(Find("Shop"));
    }

    [Fact]
    public void BackKeyClosesTheShopOnEveryVisitAndTheItemScreenThenLeavesForTheAreaSelect()
    {
        Result(100, 900);
        // The shop is closed once by its button and reopened; back must close it on the second
        // visit as well.
        Do("click MainUI/ShopButton", "click Shop/BackButton", "click MainUI/ShopButton", "back", "wait 0.1");
        Assert.Null(Find("Shop"));
        Assert.NotNull(Find("MainUI"));
        Do("click MainUI/ItemButton", "back", "wait 0.1");
        Assert.Null(Find("ItemView"));
        // With nothing open, back leaves for the area select.
        Do("back", "wait 1");
        Assert.Equal("AreaSelectScene", Scene);
    }

    [Theory]
    [InlineData(0, -1, true)]
    [InlineData(1, -1, false)]
    public void ReviewNowOpensTheStoreAndNeverStopsIt(int button, int reviewCt, bool url)
    {
        // Both buttons set ReviewCt to −1 and close the dialog; only Button0 opens the market URL.
        Result(100, 900, p => p.GameData.ReviewCt = 0);
        Do("click DialogCanvas/ReviewDialog(Clone)/Button" + button, "wait 0.1");
        Assert.Equal(reviewCt, Save.GetProperty("ReviewCt").GetInt32());
        Assert.Equal(url, Out.ToString().Contains("[url] market://details?id=YOUR_PACKAGE_ID"));
        Assert.Null(Find("DialogCanvas/ReviewDialog(Clone)"));
    }

    [Theory]
    [InlineData(3, 10, 1, 10, EN_DOUGAKOUKOKU_KIND.NORMAL)]
    [InlineData(5, 10, 2, 0, EN_DOUGAKOUKOKU_KIND.TOKUSHU)]
    [InlineData(5, -1, 2, -1, EN_DOUGAKOUKOKU_KIND.TOKUSHU)]
    [InlineData(10, 10, 2, 10, EN_DOUGAKOUKOKU_KIND.TOKUSHU)]
    public void AWatchedVideoPaysOneTicketOrTwoEveryFifthAndMakesTheReviewDueAtFive(int seen, int review, int tickets, int reviewAfter, EN_DOUGAKOUKOKU_KIND next)
    {
        // seen and review are written before the video completes. Afterwards MovieMitaCt is one
        // higher and the tickets paid land in the save.
        Result(100, 900, p => { p.GameData.MovieMitaCt = seen; p.GameData.ReviewCt = review; });
        // DougaClose, DougaOK and AdmobEndVideoFlg together stand for a video watched to the end.
        Player.DougaClose = Player.DougaOK = SingletonMonoBehaviour<AdManager>.Instance.AdmobEndVideoFlg = true;
        Do("wait 0.1");
        // Traced: 3 already seen pays 1 ticket and keeps ReviewCt 10. 5 pays 2 and sets ReviewCt
        // 10 to 0, but leaves −1 as it is. 10 pays 2 and keeps 10. The next battle ad kind is
        // TOKUSHU after 5 and 10, NORMAL after 3.
        Assert.Contains("Header/TicketText: " + tickets, Screen);
        Assert.Equal((seen + 1, reviewAfter, next), (Game.MovieMitaCt, Game.ReviewCt, Game.NextBattleKoukokuKind));
        Assert.Equal(tickets, Save.GetProperty("Ticket").GetInt64());
        Assert.Null(Find(Popup));
    }

    [Fact]
    public void AFailedVideoShowsTheNetworkErrorThenThePresentOffersAVideoThatIsNeverReady()
    {
        Result(100, 900, p => p.GameData.MovieMitaCt = 2);
        // DougaOK is left unset, so the closed video counts as failed and the error popup opens.
        Player.DougaClose = SingletonMonoBehaviour<AdManager>.Instance.AdmobEndVideoFlg = true;
        Do("wait 0.1");
        Assert.Contains(Popup + "/Title: 通讯异常", Screen);
        Do("click " + Popup + "/Button0", "wait 0.1");
        Assert.Null(Find("MainUI/LineButton"));
        Do("click MainUI/PrezentButton");
        // The present offers another video, and its text shows 3 while MovieMitaCt is 2. Choosing
        // it fails again, and no tickets are paid.
        Assert.Contains("DialogCanvas/DougaDialog(Clone)/Setumei: 此外，再观看<color=#FF0000> 3 </color>次视频", Screen);
        Do("click DialogCanvas/DougaDialog(Clone)/Button1", "wait 0.1");
        Assert.Contains(Popup + "/Title: 通讯异常", Screen);
        Assert.Equal(0, Game.Ticket);
    }

    [Fact]
    public void ItemScreenTabsBuyAndUpgradeSpendTicketsAndTheBadgeClears()
    {
        Result(100, 900, p => { p.GameData.Ticket = 15; p.GameData.NewItemFlg[(int)EN_ITEM_KIND.EN_HP_UP1] = true; });
        // A NewItemFlg set in the save shows the NEW badge; opening the item view clears every
        // flag and hides MainUI.
        Assert.Contains("MainUI/ItemButton/NewBadge: NEW", Screen);
        Do("click MainUI/ItemButton");
        Assert.Null(Find("MainUI"));
        Assert.DoesNotContain(true, Game.NewItemFlg);
        Assert.Equal(8, Titles().Length);
        Do("click ItemView/Tabs/Tab1");
        // Tab1 lists, in index order, every item among the first 49 whose RareNum is 1.
        Assert.Equal(Enumerable.Range(0, 49).Where(i => Player.ExItemData.param[i].RareNum == 1).Select(i => Player.ExItemData.param[i].Name), Titles());
        // Buying the first row costs 10 of the 15 tickets and sets it to level 1; an upgrade costs
        // 1 more, and NextLv shows 3.
        Do("click " + Rows + "/ItemRow(Clone)/BuyButton");
        Assert.Contains("Header/TicketText: 5", Screen);
        Assert.Equal("1", Row(0).Find("Lv/NowLv").GetComponent<TMPro.TextMeshProUGUI>().text);
        Do("click " + Rows + "/ItemRow(Clone)/KyoukaButton");
        Assert.Contains("Header/TicketText: 4", Screen);
        Assert.Equal("3", Row(0).Find("Lv/NextLv").GetComponent<TMPro.TextMeshProUGUI>().text);
        Assert.Contains(Rows + "/ItemRow(Clone)/Title 2: " + Name(EN_ITEM_KIND.EN_HP_UP1), Screen);
        // HP_UP1's buy does nothing with 4 tickets left; both the tickets and its level stay where
        // they were.
        Do("click " + Rows + "/ItemRow(Clone)/BuyButton");
        Assert.Contains("Header/TicketText: 4", Screen);
        Assert.Equal(0, Game.ItemLv[(int)EN_ITEM_KIND.EN_HP_UP1]);
        Do("click ItemView/Tabs/Tab5");
        Assert.Matches(@"/Setumei2( \d+)?: <color=#FF0000>已购买全部可购买的道具。</color>", Screen);
        Do("click ItemView/BackButton");
        Assert.NotNull(Find("MainUI"));
        // Leaving by the back button saves ATKNUM_UP1 at level 2, which shows that the first Tab1
        // row was ATKNUM_UP1.
        Assert.Equal(2, Save.GetProperty("ItemLv")[(int)EN_ITEM_KIND.EN_ATKNUM_UP1].GetInt32());
        Do("click MainUI/ShopButton");
        Assert.NotNull(Find("Shop/TICKET_S"));
        Do("click Shop/BackButton");
        Assert.NotNull(Find("MainUI"));
        Assert.Null(Find("Shop"));
    }

    [Fact]
    public void RecommendationsTakeFourAffordableThenTheRestUpToEightWidenedWhenFewAreOutOfReach()
    {
        // Items 12 to 48 are set to 0 when open is empty, and otherwise to their MaxLv before
        // open's levels are applied. Items below 12 keep the save's levels.
        string[] Recommended(int tickets, params (EN_ITEM_KIND kind, int lv)[] open)
        {
            Result(100, 900, p =>
            {
                p.GameData.Ticket = tickets;
                for (int i = 12; i < 49; i++) p.GameData.ItemLv[i] = open.Length == 0 ? 0 : p.ExItemData.param[i].MaxLv;
                foreach (var (kind, lv) in open) p.GameData.ItemLv[(int)kind] = lv;
            });
            Do("click MainUI/ItemButton");
            return Titles();
        }
        // With everything at level 0 and 10 tickets, eight titles come back: four ending in 1,
        // then four ending in 2.
        string[] all = Recommended(10);
        Assert.Equal(8, all.Length);
        Assert.All(all.Take(4), n => Assert.EndsWith("1", n));
        Assert.All(all.Skip(4), n => Assert.EndsWith("2", n));

        // With only seven items left below their maximum, seven come back, and the last three are
        // ATK_UP1, ATK_UP3 and ATK_UP4.
        string[] few = Recommended(10, (EN_ITEM_KIND.EN_ATKNUM_UP1, 0), (EN_ITEM_KIND.EN_HP_UP1, 0), (EN_ITEM_KIND.EN_EXP_UP1, 0),
            (EN_ITEM_KIND.EN_ESA_DROP_UP1, 0), (EN_ITEM_KIND.EN_ATK_UP1, 1), (EN_ITEM_KIND.EN_ATK_UP3, 0), (EN_ITEM_KIND.EN_ATK_UP4, 1));
        Assert.Equal(7, few.Length);
        Assert.Equal(new[] { EN_ITEM_KIND.EN_ATK_UP1, EN_ITEM_KIND.EN_ATK_UP3, EN_ITEM_KIND.EN_ATK_UP4 }.Select(Name), few.Skip(4));

        // With nothing left to buy, the list is empty, the no-recommendation text shows and
        // NotOsusumeFlg is set. The next visit opens on Tab5, with ANIMA_NORMAL_LV1 first.
        Assert.Empty(Recommended(10, (EN_ITEM_KIND.EN_ATK_UP1, 5)));
        Assert.NotNull(Find("ItemView/NotOsusumeText"));
        Assert.True(Game.NotOsusumeFlg);
        Do("click ItemView/BackButton", "click MainUI/ItemButton");
        Assert.Equal("tab_on", Find("ItemView/Tabs/Tab5").GetComponent<Image>().sprite.name);
        Assert.Equal(Name(EN_ITEM_KIND.EN_ANIMA_NORMAL_LV1), Titles()[0]);
    }

    [Fact]
    public void CompanionCarouselShowsOwnedOnesWrapsClearsNewAndTheChoiceIsSavedOnLeaving()
    {
        Result(100, 900, p =>
        {
            p.GameData.ItemLv[(int)EN_ITEM_KIND.EN_ANIMA_KAKUSAN_LV1] = p.GameData.ItemLv[(int)EN_ITEM_KIND.EN_ANIMA_BIG_LV1] = 1;
            // NewAnimaFlg is indexed by the kind minus one.
            p.GameData.NewAnimaFlg[(int)EN_ANIMA_KIND.EN_BIG_LV1 - 1] = true;
            p.GameData.SelectAnima = EN_ANIMA_KIND.EN_KAKUSAN_LV1;
        });
        const string m = "MainUI/AnimaScrollManager";
        string Setumei(EN_ANIMA_KIND k) => m + "/Setumei: " + Player.ExAnimaData.param[(int)k].Setumei;
        // Owning KAKUSAN_LV1 and BIG_LV1 gives three cells, and the carousel starts on the saved
        // choice.
        Assert.Equal(3, Children(m + "/AnimaScrollView/Content").Length);
        Assert.True(Find(m + "/AnimaScrollView/Content/AnimaCell2/New").GetComponent<Image>().enabled);
        Assert.Contains(Setumei(EN_ANIMA_KIND.EN_KAKUSAN_LV1), Screen);
        // Moving onto BIG_LV1 clears its new flag. The next step wraps round to NORMAL_LV1, and
        // PrevButton returns to BIG_LV1.
        Do("click " + m + "/NextButton", "wait 0.5");
        Assert.Contains(Setumei(EN_ANIMA_KIND.EN_BIG_LV1), Screen);
        Assert.False(Game.NewAnimaFlg[(int)EN_ANIMA_KIND.EN_BIG_LV1 - 1]);
        Do("click " + m + "/NextButton", "wait 0.5");
        Assert.Contains(Setumei(EN_ANIMA_KIND.EN_NORMAL_LV1), Screen);
        Do("click " + m + "/PrevButton", "wait 0.5");
        Assert.Contains(Setumei(EN_ANIMA_KIND.EN_BIG_LV1), Screen);
        // Leaving by the area button saves the companion shown, BIG_LV1.
        Assert.Equal("AreaSelectScene", Leave("MainUI/AreaButton"));
        Assert.Equal((int)EN_ANIMA_KIND.EN_BIG_LV1, Save.GetProperty("SelectAnima").GetInt32());
    }

    [Fact]
    public void ABattleThatEndsLandsOnTheResultWithItsScoreAndRank()
    {
        Saved(g => g.TutorialSt = -1);
        Launch();
        SceneManager.LoadScene("MainScene");
        // Left alone, the battle must reach the result within 200 half-second steps, then gets a
        // second more to build the screen.
        for (int i = 0; i < 200 && Scene != "ResultScene"; i++) Do("wait 0.5");
        Do("wait 1");
        Assert.Contains("MainUI/NowScore: " + Player.KonkaiPoint.ToString("#,##0"), Screen);
        Assert.Contains("MainUI/HiScore: " + Game.MaxPoint.ToString("#,##0"), Screen);
        Assert.Contains("MainUI/Ranking/RankingText: 1", Screen);
        // The board record under this save's RankingID must equal the run's score.
        Assert.Equal(Player.KonkaiPoint, Board()[Game.RankingID]);
    }
}
