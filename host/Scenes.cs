// How each scene and prefab is built: what Unity would read from the scene and prefab files.
using UnityEngine;
using UnityEngine.SceneManagement;
using static Host.Build;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>
        /// OKPopup is set in Register and read by the title and result scenes.
        /// </summary>
        public static GameObject OKPopup, FadeCanvas;

        /// <summary>
        /// Program.Start calls this after Engine.Reset and before SceneManager.Load, so each launch
        /// rebuilds OKPopup and registers every scene before the first one loads.
        /// </summary>
        public static void Register()
        {
            OKPopup = Build.Prefab("OKPopup", () => Popup("Popup", 1));
            SceneManager.Register("TitleScene", Title);
            // These are partial methods; any one left without a body in another file makes its
            // call do nothing, and its scene then stays unregistered.
            RegisterAreaSelect();
            RegisterMain();
            RegisterResult();
            RegisterPurchaseExample();
        }

        static partial void RegisterAreaSelect();
        static partial void RegisterMain();
        static partial void RegisterResult();
        static partial void RegisterPurchaseExample();

        /// <summary>A dialog with PopupScript: a title, a text and buttons 0.. that call back with their number.</summary>
        public static GameObject Popup(string name, int buttons)
        {
            var p = Add<PopupScript>(name);
            p.TitleText = Tmp("Title", p.transform);
            p.SetumeiText = Tmp("Setumei", p.transform);
            // Only three callbacks exist, so buttons must be 0 to 3, and button i calls Button{i}.
            // Popup("Popup", 1), for example, makes only Button0, which calls p.Button0.
            UnityEngine.Events.UnityAction[] press = { p.Button0, p.Button1, p.Button2 };
            for (int i = 0; i < buttons; i++) Button("Button" + i, p.transform, press[i]);
            return p.gameObject;
        }

        /// <summary>The full-screen fade image (tag FadeCanvasTag), and the dialog canvas (tag DialogCanvasTag).</summary>
        public static FadeCanvasScript Canvases()
        {
            var fade = Add<FadeCanvasScript>("FadeCanvas", null, "FadeCanvasTag");
            fade.FadeImage = Image("FadeImage", fade.transform);
            // The fade image starts fully black.
            fade.FadeImage.color = Color.black;
            // Program.Target looks this tag up and treats the canvas's last active child as the
            // dialog covering everything else. A target outside that child is then refused.
            Obj("DialogCanvas", null, "DialogCanvasTag");
            return fade;
        }

        /// <summary>The managers kept across scenes; a scene that holds them again gets copies that destroy themselves.</summary>
        public static void Managers()
        {
            var gm = Add<GameManagerScript>("GameManager");
            gm.NiftySettingObj = Engine.Prefab(() => Add<NCMB.NCMBSettings>("NiftySetting").gameObject);
            gm.PreWebViewObj = Engine.Prefab(() =>
            {
                var web = Add<WebViewScript>("WebView");
                Button("CloseButton", web.transform, web.CloseButtonOn);
                return web.gameObject;
            });
            Add<PlayerDataManagerScript>("PlayerDataManager");
            var sound = Add<SoundManager>("SoundManager");
            sound.BGM = Clips<EN_BGM_KIND>(60f);
            sound.SE_System = Clips<EN_SE_SYSTEM>(0.5f);
            Add<GTextDataScript>("GTextData");
            Add<AdManager>("AdManager");
            var purchaser = Add<Purchaser>("Purchaser");
            Set(purchaser, "PreKakinWaitObj", Engine.Prefab(() =>
            {
                var wait = Add<KakinWaitScript>("KakinWait");
                wait.WaitLabel = Tmp("WaitLabel", wait.transform);
                return wait.gameObject;
            }));
            Add<WelletecRec>("WelletecRec");
        }

        static void Title()
        {
            Managers();
            var title = Add<TitleManagerScript>("TitleManager");
            // TouchGamen is a button at the scene root, so "click TouchGamen" calls
            // title.TouchGamen.
            Button("TouchGamen", null, title.TouchGamen);
            // Canvases runs before the Find on the next line, because GameObject.Find only sees
            // objects that already exist.
            title.FadeSc = Canvases();
            title.DialogCanvasObj = GameObject.Find("DialogCanvas");
            title.PreOKDialog = OKPopup;
            title.PreLineDialog = Engine.Prefab(() =>
            {
                var line = Add<LineDialogScript>("LineDialog");
                Button("TuikaButton", line.transform, line.TuikaButtonOn, "加为好友");
                Button("CloseButton", line.transform, line.CloseButtonOn, "关闭");
                return line.gameObject;
            });
            // The story prefab is built first so that both setting dialogs below can hold it as
            // PreKaisouDialogObj.
            var story = StoryPrefabs();
            title.PreSettingDialog = Engine.Prefab(() =>
            {
                var s = Add<SettingDialogScript>("SettingDialog");
                s.SoundLabel = Tmp("SoundLabel", s.transform);
                s.PreKaisouDialogObj = story;
                s.BadeObj = Obj("Badge", s.transform);
                s.BadgeLabel = Tmp("BadgeLabel", s.BadeObj.transform);
                Button("SoundButton", s.transform, s.SoundButtonOn);
                Button("KaisouButton", s.transform, s.KaisouButtonOn, "回想");
                Button("TwitterButton", s.transform, s.TwitterButtonOn, "微博");
                Button("HttpJumpButton", s.transform, s.HttpJumpButtonOn, "隐私政策");
                Button("RakutenButton", s.transform, s.RakutenButtonOn);
                Button("CloseButton", s.transform, s.CloseButton, "关闭");
                return s.gameObject;
            });
            title.PreSettingDialog2Obj = Engine.Prefab(() =>
            {
                var s = Add<SettingDialogScript2>("SettingDialog2");
                s.SoundLabel = Tmp("SoundLabel", s.transform);
                s.PreKaisouDialogObj = story;
                Button("SoundButton", s.transform, s.SoundButtonOn);
                Button("KaisouButton", s.transform, s.KaisouButtonOn, "回想");
                Button("TwitterButton", s.transform, s.TwitterButtonOn, "微博");
                Button("HttpJumpButton", s.transform, s.HttpJumpButtonOn, "隐私政策");
                Button("CloseButton", s.transform, s.CloseDialog, "关闭");
                return s.gameObject;
            });
            // The story list can only be pointed back at the two setting dialogs after they exist,
            // so this back-link is set last, closing the loop between story and settings.
            Build.Set(story.GetComponent<StorySelectScript>(), "PreSettingDialog", title.PreSettingDialog);
            Build.Set(story.GetComponent<StorySelectScript>(), "PreSettingDialog2Obj", title.PreSettingDialog2Obj);
            var ranking = Obj("Ranking");
            Button("LeaderButton", ranking.transform, title.ViewLeaderButton, "排行榜");
            var menu = Obj("Menu");
            Button("MenuButton", menu.transform, title.MenuView, "设置");
            Button("LineButton", menu.transform, title.LineButtonOn, "LINE");
            Button("SpecialButton", menu.transform, title.SpecialButtonOn, "特别");
            Set(title, "RankingObj", ranking);
            Set(title, "MenuObj", menu);
            Set(title, "StartAnimeRoot", Anime("TitleAnime", null, ("anime_Start", 60, null), ("anime_Loop", 60, null)));
            // TouchLabel sits at the scene root with its fade loop attached.
            Tmp("TouchLabel", null, "TOUCH START").gameObject.AddComponent<FadeLoopScript>();
        }

        /// <summary>The story list (a bar per cleared stage) and the story viewer it opens.</summary>
        static GameObject StoryPrefabs()
        {
            // The viewer and the bar are built before the list prefab because StorySelect takes
            // both as fields.
            var viewer = Engine.Prefab(() =>
            {
                var v = Add<YomikaesiStoryScript>("StoryView");
                Button("TouchArea", v.transform, v.OnTap);
                v.TextMesh = Tmp("StoryText", v.transform);
                v.TouchLabelObj = Tmp("TouchLabel", v.transform, "TOUCH", false).gameObject.AddComponent<FadeLoopScript>().gameObject;
                v.SkipObj = Button("SkipButton", v.transform, v.SkipButtonOn, "跳过").gameObject;
                v.NextButtonObj = Button("NextButton", v.transform, v.NextButtonOn, "下一话").gameObject;
                v.CloseButtonObj = Button("CloseButton", v.transform, v.CloseButtonOn, "关闭").gameObject;
                // Next and Close start hidden, so at first only TouchArea and Skip can be pressed.
                v.NextButtonObj.SetActive(false);
                v.CloseButtonObj.SetActive(false);
                return v.gameObject;
            });
            var bar = Engine.Prefab(() =>
            {
                var b = Add<StorySelectBarScript>("StoryBar");
                b.StoryText = Tmp("StoryText", b.transform);
                Button("Button", b.transform, b.Button0);
                return b.gameObject;
            });
            return Engine.Prefab(() =>
            {
                var s = Add<StorySelectScript>("StorySelect");
                s.PreStoryBar = bar;
                s.SViewObj = Obj("Content", s.transform);
                s.PreStoryObj = viewer;
                // This text is built with the list and shown only when no cleared story exists.
                s.NonStoryTextObj = Tmp("NonStoryText", s.transform, "还没有可以回想的故事").gameObject;
                Button("CloseButton", s.transform, s.CloseButton, "关闭");
                return s.gameObject;
            });
        }
    }
}
