/*
 * Launches the title scene on a fresh data folder and drives it with scripted commands. It covers
 * the opening fade and the button lock, the settings, story, line and ranking dialogs, the back
 * key, the rate prompt and its launch counter, and a round trip of every save field. Save data is
 * written to disk and read back by the next launch, and several tests rely on that.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class TitleTests : GameTest
{
    /// <summary>
    /// Scene path of the settings dialog clone, used as a prefix for its children.
    /// </summary>
    const string Settings = "DialogCanvas/SettingDialog2(Clone)";

    TitleManagerScript Title => Find("TitleManager").GetComponent<TitleManagerScript>();

    /// <summary>
    /// The two-second wait lets the opening fade finish, so the buttons unlock.
    /// </summary>
    void Open() { Launch(); Do("wait 2"); }

    [Fact]
    public void StartCreatesSavePlaysOpeningAndFadeUnlocksButtons()
    {
        // Launching alone writes a new save with TutorialSt at 0.
        Launch();
        Assert.True(Title.ButtonLock);
        Assert.True(File.Exists(Path.Combine(Data, "GameData.json")));
        Assert.Equal(0, Player.GameData.TutorialSt);
        Do("wait 2");
        Assert.False(Title.ButtonLock);
        Assert.Null(Find("FadeCanvas"));
        Assert.Contains("[sound] BGM_OPENING", Out.ToString());
        Assert.Contains("TouchGamen [button]", Screen);
        // Half a second later the touch label has faded below 0.9 alpha, so it is being animated.
        Do("wait 0.5");
        Assert.True(Find("TouchLabel").GetComponent<TMPro.TextMeshProUGUI>().color.a < 0.9f);
    }

    [Theory]
    [InlineData("AreaSelectScene", "MainUI/AreaScrollManager/AreaScrollView/Content/AreaCell0/Title: 区域1")]
    [InlineData("MainScene", "UICanvas/TapGamen [tap area]")]
    [InlineData("ResultScene", "MainUI/NowScore: 0")]
    public void EverySceneStartsDirectlyOnASave(string scene, string shown)
    {
        // Each scene is loaded directly, without the title, on a save whose TutorialSt is -1.
        Saved(g => g.TutorialSt = -1);
        Launch(scene);
        Do("wait 4");
        Assert.Contains(shown, Screen);
        Assert.DoesNotContain("[error]", Out.ToString());
    }

    [Fact]
    public void TheHostEndsWhenTheGameQuits()
    {
        // Commands are fed on standard input; back on the title quits the game, so Main returns 0
        // and the touch-start text never appears.
        Console.SetIn(new StringReader("wait 2\nback\nscreen\n"));
        Assert.Equal(0, Host.Program.Main(new[] { "--data", Data }));
        Assert.Contains("[quit] Application.Quit", Out.ToString());
        Assert.DoesNotContain("TOUCH START", Out.ToString());
    }

    [Fact]
    public void ButtonsDoNothingWhileTheFadeRuns()
    {
        // No wait follows the launch, so the click lands while the fade still locks the buttons.
        Launch();
        Do("click Menu/MenuButton");
        Assert.Null(Find(Settings));
    }

    [Fact]
    public void SoundChoiceInSettingsSurvivesRestartAndLinksOpen()
    {
        // Opening the settings locks the title buttons until the dialog closes.
        Open();
        Do("click Menu/MenuButton", "wait 0.5");
        Assert.True(Title.ButtonLock);
        Assert.Contains(Settings + "/SoundLabel: 关闭声音", Screen);
        // The label text changes once the sound button is pressed.
        Do("click " + Settings + "/SoundButton");
        Assert.Contains(Settings + "/SoundLabel: 开启声音", Screen);
        // Both link buttons are shown by the url log lines instead of a browser opening.
        Do("click " + Settings + "/TwitterButton", "click " + Settings + "/HttpJumpButton");
        Assert.Contains("[url] https://weibo.com/", Out.ToString());
        Assert.Contains("[url] http://www.publisher.example/static/PrivacyPolicy.html", Out.ToString());
        Do("click " + Settings + "/CloseButton", "wait 0.5");
        Assert.False(Title.ButtonLock);

        // The second launch reads the same save, so the mute choice carries over and the opening
        // music is logged as muted.
        Open();
        Assert.True(SingletonMonoBehaviour<SoundManager>.Instance.volume.Mute);
        Assert.Contains("[sound] BGM_OPENING (muted)", Out.ToString());
        Do("click Menu/MenuButton", "wait 0.5");
        Assert.Contains(Settings + "/SoundLabel: 开启声音", Screen);
    }

    [Fact]
    public void StoryListIsEmptyForANewPlayer()
    {
        Open();
        // The story list is reached from the settings dialog; a new player has no entries, only
        // the empty-list text.
        Do("click Menu/MenuButton", "click " + Settings + "/KaisouButton", "wait 0.5");
        Assert.NotNull(Find("DialogCanvas/StorySelect(Clone)/NonStoryText"));
        Assert.Empty(Children("DialogCanvas/StorySelect(Clone)/Content"));
        // Closing the list returns to the settings dialog, which stays open.
        Do("click DialogCanvas/StorySelect(Clone)/CloseButton", "wait 0.5");
        Assert.NotNull(Find(Settings));
    }

    [Fact]
    public void StoryViewerTypesTapsSkipsNextAndCloses()
    {
        // With StageClearNo at 2, the list reaches Button 3 but not Button 4.
        Saved(g => g.StageClearNo = 2);
        Open();
        Do("click Menu/MenuButton", "click " + Settings + "/KaisouButton", "wait 0.5");
        Assert.Contains("DialogCanvas/StorySelect(Clone)/Content/StoryBar(Clone)/Button 3 [button]", Screen);
        Assert.DoesNotContain("StoryBar(Clone)/Button 4", Screen);
        Assert.Null(Find("DialogCanvas/StorySelect(Clone)/NonStoryText"));
        Do("click DialogCanvas/StorySelect(Clone)/Content/StoryBar(Clone)/Button 2", "wait 0.5");
        const string view = "DialogCanvas/StoryView(Clone)";
        var text = Find(view + "/StoryText").GetComponent<TMPro.TextMeshProUGUI>();
        // Button 2 opens the story whose first page is text 1, 0.
        string page0 = SingletonMonoBehaviour<GTextDataScript>.Instance.GetStory_Text(1, 0);
        // While the page is typing, the part not yet shown is hidden by a zero-alpha tag.
        Assert.Contains("<alpha=#00>", text.text);
        // The first tap completes the page; the second moves on to different text.
        Do("click " + view + "/TouchArea");
        Assert.Equal(page0, text.text);
        Assert.NotNull(Find(view + "/TouchLabel"));
        Do("click " + view + "/TouchArea", "wait 0.1");
        Assert.NotEqual(page0, text.text);
        // Skip removes its own button; on the next story, skipping also leaves no Next button.
        Do("click " + view + "/SkipButton");
        Assert.Null(Find(view + "/SkipButton"));
        Do("click " + view + "/NextButton", "wait 0.2", "click " + view + "/SkipButton");
        Assert.Null(Find(view + "/NextButton"));
        // Closing the viewer returns to the story list, and back then returns to settings.
        Do("click " + view + "/CloseButton", "wait 0.2");
        Assert.NotNull(Find("DialogCanvas/StorySelect(Clone)"));
        Do("back", "wait 0.2");
        Assert.NotNull(Find(Settings));
    }

    [Fact]
    public void LineDialogOpensItsUrlAndCloseUnlocks()
    {
        Open();
        Do("click Menu/LineButton");
        Assert.True(Title.ButtonLock);
        // The add button only logs its url; closing the dialog unlocks the buttons again.
        Do("click DialogCanvas/LineDialog(Clone)/TuikaButton");
        Assert.Contains("[url] https://line.me/R/ti/p/%40sampleaccount", Out.ToString());
        Do("click DialogCanvas/LineDialog(Clone)/CloseButton", "wait 0.1");
        Assert.Null(Find("DialogCanvas/LineDialog(Clone)"));
        Assert.False(Title.ButtonLock);
    }

    [Fact]
    public void LeaderboardShowsOnIPhoneOnlyAndAsksForSignIn()
    {
        Open();
        Assert.Null(Find("Ranking"));
        // The ranking group is absent on the default platform and appears after relaunching as the
        // iPhone player.
        Application.platform = RuntimePlatform.IPhonePlayer;
        Open();
        Do("click Ranking/LeaderButton");
        Assert.Contains("DialogCanvas/OKPopup(Clone)/Setumei: 请前往GameCenter / 进行登录。", Screen);
        Do("click DialogCanvas/OKPopup(Clone)/Button0", "wait 0.1");
        Assert.Null(Find("DialogCanvas/OKPopup(Clone)"));
    }

    [Fact]
    public void SpecialButtonOpensTheWebViewWithBundleAndChannel()
    {
        Open();
        Do("click Menu/SpecialButton");
        // The web view call carries the bundle id, a default channel and the Android platform.
        Assert.Contains("SimpleWebview.ShowWebviewInformation " + GameConsts.BUNDLE_ID + " default Android", Out.ToString());
    }

    [Fact]
    public void BackKeyClosesEachDialogThenQuits()
    {
        Open();
        // Back closes the topmost dialog first; only back on the bare title quits.
        Do("click Menu/LineButton", "back", "wait 0.1");
        Assert.Null(Find("DialogCanvas/LineDialog(Clone)"));
        Do("click Menu/MenuButton", "back", "wait 0.1");
        Assert.Null(Find(Settings));
        Assert.DoesNotContain("[quit]", Out.ToString());
        Do("back");
        Assert.Contains("[quit] Application.Quit", Out.ToString());
    }

    [Fact]
    public void RatePromptIsAskedOnLaunchesFourToSeven()
    {
        // Eight launches on the same data, each with a cleared log, record whether the rate prompt
        // was shown.
        var asked = Enumerable.Range(1, 8).Select(_ =>
        {
            Out.GetStringBuilder().Clear();
            Open();
            Do("wait 0.5");
            return Out.ToString().Contains("GameworksAppRate.ShowRateApp");
        }).ToArray();
        // The prompt is shown on launches four through seven only.
        Assert.Equal(new[] { false, false, false, true, true, true, true, false }, asked);
    }

    [Fact]
    public void OfflineLaunchesAreNotCounted()
    {
        // Without a network the launch counter in player prefs stays at 0.
        Application.internetReachability = NetworkReachability.NotReachable;
        Open();
        Do("wait 0.5");
        Assert.Equal(0, PlayerPrefs.GetInt("APPSTART_TIMES"));
    }

    [Fact]
    public void EveryGameDataFieldSurvivesSaveAndLoad()
    {
        var fields = typeof(GameDataClass).GetFields();
        // Builds a distinct value from each field's type and index: true, "s" plus the index, two
        // small lists, enum member 1, or the index plus one converted, so a field at index 3 of
        // type int gets 4.
        object Value(System.Type t, int n) => t == typeof(bool) ? true : t == typeof(string) ? "s" + n
            : t == typeof(List<int>) ? new List<int> { n, 2 } : t == typeof(List<bool>) ? new List<bool> { true, false }
            : t.IsEnum ? System.Enum.ToObject(t, 1) : System.Convert.ChangeType(n + 1, t);
        // Every public field is set before launching, so the save written to disk holds them all.
        Saved(g => { for (int i = 0; i < fields.Length; i++) fields[i].SetValue(g, Value(fields[i].FieldType, i)); });
        Launch();
        // Values are compared as JSON, so lists match by content rather than by reference.
        for (int i = 0; i < fields.Length; i++)
            Assert.Equal(System.Text.Json.JsonSerializer.Serialize(Value(fields[i].FieldType, i)), System.Text.Json.JsonSerializer.Serialize(fields[i].GetValue(Player.GameData)));
    }
}
