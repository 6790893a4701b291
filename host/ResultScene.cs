// The result screen: score, rank, face, the dialog chain, the story of newly cleared stages (story 3 guides the item
// screen), the item screen, the shop and the companion carousel.
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.U2D;
using UnityEngine.UI;
using static Host.Build;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>
        /// Registered under "ResultScene"; Scenes.Register reaches this through the partial method,
        /// so the scene can be loaded only after Register has run.
        /// </summary>
        static partial void RegisterResult() => SceneManager.Register("ResultScene", Result);

        static void Result()
        {
            Managers();
            var rm = Add<ResultManagerScript>("ResultManager");
            // Canvases has to run before the Find below: GameObject.Find only sees objects that
            // already exist. The DialogCanvas it returns is the same tagged object that
            // Program.Target checks for covering dialogs.
            rm.FadeSc = Canvases();
            var dialogs = GameObject.Find("DialogCanvas");
            Set(rm, "DialogCanvasObj", dialogs);

            var header = Obj("Header");
            rm.TicketText = Tmp("TicketText", header.transform);
            Set(rm, "RightUpObj", Obj("RightUp", header.transform));

            rm.AreaBackImage1 = Image("AreaBack", null);
            rm.AreaBackImage1.gameObject.AddComponent<WideScalerScript>();
            Set(rm, "AreaAtlas", new SpriteAtlas());

            var ui = Obj("MainUI");
            Set(rm, "MainUIObj", ui);
            rm.NowScoreText = Tmp("NowScore", ui.transform);
            rm.HiScoreText = Tmp("HiScore", ui.transform);
            rm.NewHiScoreObj = Tmp("NewHiScore", ui.transform, "NEW RECORD").gameObject;
            rm.RankingObj = Obj("Ranking", ui.transform);
            rm.RankingText = Tmp("RankingText", rm.RankingObj.transform);
            // The Chinese strings are only the shown labels; commands address these buttons by
            // object name (AreaButton, RetryButton, ShopButton and so on), never by label.
            Button("AreaButton", ui.transform, rm.AreaButtonOn, "区域选择");
            rm.RetryButtonObj = Button("RetryButton", ui.transform, rm.RetryButtonOn, "重试").gameObject;
            rm.RetryImage = rm.RetryButtonObj.GetComponent<Image>();
            rm.AreaNextButtonObj = Button("AreaNextButton", ui.transform, rm.NewAreaButtonOn, "下一区域").gameObject;
            Button("ShopButton", ui.transform, rm.ShopButtonOn, "商店");
            var item = Button("ItemButton", ui.transform, rm.ItemButtonOn, "道具");
            // The NEW badge is a child of ItemButton, so its path ends ItemButton/NewBadge.
            Set(rm, "NewItemImageObj", Tmp("NewBadge", item.transform, "NEW").gameObject);
            rm.PrezentObj = Button("PrezentButton", ui.transform, rm.PrezentButtonOn, "礼物").gameObject;
            rm.LineObj = Button("LineButton", ui.transform, rm.LineButtonOn, "QQ群").gameObject;
            Button("HowToButton", ui.transform, rm.AsobikataButtonOn, "玩法");
            Button("SpecialButton", ui.transform, rm.SpecialButtonOn, "特别");
            rm.AnimaSMSc = AnimaCarousel(ui.transform);

            var anime = Obj("MainAnime");
            Set(rm, "MainAnimeObj", anime);
            rm.PrezentAnimeObj = Obj("PrezentAnime", anime.transform);
            rm.LineAnimeObj = Obj("LineAnime", anime.transform);
            var player = Obj("PlayerAnime");
            Set(rm, "PlayerAnimeObj", player);
            rm.PAnimeSS_Root = Anime("Face", player.transform, ("anime_Good", 30, null), ("anime_Bad", 30, null), ("anime_Normal", 30, null));
            rm.PAnimeSS_Root.TimesPlay = 0;

            // ItemView and Shop both get the result manager's own object; ItemView keeps it as
            // ManagerObj, and the shop's first argument is null here.
            rm.ItemVSc = ItemView(rm.gameObject);
            rm.ShopMSc = Shop(null, rm.gameObject);

            // Reuses the one-button popup built in Scenes.Register, which is why Register has to
            // run before this scene is built.
            Set(rm, "PreMini1ButtonDialog", OKPopup);
            // ReviewDialog gets three buttons: Button0 "现在评价", Button1 "不再显示" and Button2 "以后再说".
            // In that order their presses call PopupScript.Button0 to Button2.
            Set(rm, "PreReviewDialogObj", Engine.Prefab(() => Labelled(Popup("ReviewDialog", 3), "评价", "喜欢这个游戏吗？\n请给我们评价吧。", "现在评价", "不再显示", "以后再说")));
            // DougaDialog's body text is empty, so Screen prints no Setumei line for it until
            // something fills the text in.
            Set(rm, "PreDougaDialogObj", Engine.Prefab(() => Labelled(Popup("DougaDialog", 2), "礼物", "", "关闭", "观看视频")));
            Set(rm, "PreSpDougaDialogObj", Engine.Prefab(() => Labelled(Popup("SpDougaDialog", 2), "特别礼物", "观看视频可获得2个力量碎片。", "关闭", "观看视频")));
            Set(rm, "PreHowToDialog", Engine.Prefab(() =>
            {
                var a = Add<AsobikataScript>("HowToDialog");
                Tmp("Title", a.transform, "玩法");
                Button("CloseButton", a.transform, a.CloseButtonOn, "关闭");
                return a.gameObject;
            }));
            Set(rm, "PrePointUpParticle", Engine.Prefab(() => Add<ParticleSystem>("PointUp").gameObject));
            Set(rm, "PreDropItemDialogObj", Engine.Prefab(() =>
            {
                var d = Add<DropItemDialogScript>("DropItemDialog");
                Tmp("Title", d.transform, "获得的道具");
                // All four arrays are sized 5 and filled in one loop, so index i of each belongs
                // to child Item i, and only slots 0 to 4 exist.
                d.ItemObj = new GameObject[5];
                d.IconImage = new Image[5];
                d.NameText = new TextMeshProUGUI[5];
                d.NewObj = new GameObject[5];
                for (int i = 0; i < 5; i++)
                {
                    d.ItemObj[i] = Obj("Item" + i, d.transform);
                    d.IconImage[i] = Image("Icon", d.ItemObj[i].transform);
                    // Every slot reuses the child names Icon, Name and New, so the paths
                    // Item0/Name, Item1/Name and so on are what separate them.
                    d.NameText[i] = Tmp("Name", d.ItemObj[i].transform);
                    d.NewObj[i] = Tmp("New", d.ItemObj[i].transform, "NEW").gameObject;
                }
                Set(d, "ItemAtlas", new SpriteAtlas());
                Button("CloseButton", d.transform, d.CloseButtonOn, "关闭");
                return d.gameObject;
            }));
            Set(rm, "PreStoryObj", ResultStory());
        }

        /// <summary>
        /// Labels are matched to buttons by index: label i becomes a Text child of the object
        /// "Button"+i that Popup made. The popup comes back unchanged, so the call can sit inline
        /// inside Engine.Prefab.
        /// </summary>
        static GameObject Labelled(GameObject popup, string title, string text, params string[] buttons)
        {
            var p = popup.GetComponent<PopupScript>();
            p.TitleText.text = title;
            p.SetumeiText.text = text;
            for (int i = 0; i < buttons.Length; i++) Tmp("Text", popup.transform.Find("Button" + i), buttons[i]);
            return popup;
        }

        /// <summary>The item screen: 6 tabs, the row list, the upgrade and buy effects, back.</summary>
        static ItemViewScript ItemView(GameObject manager)
        {
            var v = Add<ItemViewScript>("ItemView");
            Set(v, "ManagerObj", manager);
            var tabs = Obj("Tabs", v.transform);
            string[] labels = { "推荐", "☆1", "☆2", "☆3", "☆4", "☆5" };
            v.TabScs = new TabScript[6];
            for (int i = 0; i < 6; i++)
            {
                var t = Add<TabScript>("Tab" + i, tabs.transform);
                // Tab i gets kind (EN_ITEM_TAB)i and text labels[i]. The enum's values 0 to 5
                // therefore pair with "推荐" and then the five star levels in this order.
                t.ItemTabKind = (EN_ITEM_TAB)i;
                t.ItemViewSc = v;
                // Order matters: index 0 is tab_on and index 1 is tab_off.
                t.TabSprites = new[] { Sprite("tab_on"), Sprite("tab_off") };
                t.TabImage = t.gameObject.AddComponent<Image>();
                t.TabIconImage = Image("Icon", t.transform);
                // Each tab is pressed through a Button whose onClick calls TabTouch, so "click
                // Tab3" reaches it through Program.Click.
                t.gameObject.AddComponent<Button>().onClick.AddListener(t.TabTouch);
                Tmp("Text", t.transform, labels[i]);
                v.TabScs[i] = t;
            }
            v.ScrollObj = Obj("Scroll", v.transform);
            v.ScrollContentObj = Obj("Content", v.ScrollObj.transform);
            v.NotOsusumeTextObj = Tmp("NotOsusumeText", v.transform, "没有推荐的道具。").gameObject;
            // Every row built from this prefab has its own KyoukaButton and BuyButton. With
            // several rows active, "click BuyButton 2" reaches the second active one, because
            // Place reads w[2] only when the command has three words.
            v.PreItemObj = Engine.Prefab(() =>
            {
                var r = Add<ItemScript>("ItemRow");
                Set(r, "BackImage", r.gameObject.AddComponent<Image>());
                r.TitleText = Tmp("Title", r.transform);
                r.SetumeiText = Tmp("Setumei", r.transform);
                r.SetumeiText2 = Tmp("Setumei2", r.transform);
                r.IconImage = Image("Icon", r.transform);
                r.UseTicketObj = Obj("UseTicket", r.transform);
                r.UseNumText = Tmp("UseNum", r.UseTicketObj.transform);
                r.MaxLvObj = Tmp("MaxLv", r.transform, "MAX").gameObject;
                r.LvObj = Obj("Lv", r.transform);
                r.NowLvText = Tmp("NowLv", r.LvObj.transform);
                r.NextLvText = Tmp("NextLv", r.LvObj.transform);
                r.KyoukaButtonObj = Button("KyoukaButton", r.transform, r.KyoukaButtonOn, "强化").gameObject;
                r.BuyButtonObj = Button("BuyButton", r.transform, r.BuyButtonOn, "交换").gameObject;
                Set(r, "ItemAtlas", new SpriteAtlas());
                Set(r, "ItemUIAtlas", new SpriteAtlas());
                return r.gameObject;
            });
            var up = Anime("UpGrade", v.transform, ("anime_1", 15, null));
            // Both effects start inactive, so Screen and Target skip them until something
            // activates them. Each is stored twice, as its object and as its animation root.
            up.IndexAnimationStart = -1;
            up.gameObject.SetActive(false);
            Set(v, "UpGradeObj", up.gameObject);
            Set(v, "UpGradeSSRoot", up);
            var buy = Anime("BuyEffect", v.transform, ("anime_1", 15, null));
            buy.IndexAnimationStart = -1;
            buy.gameObject.SetActive(false);
            Set(v, "BuyObj", buy.gameObject);
            Set(v, "BuySSRoot", buy);
            Button("BackButton", v.transform, v.BackButtonOn, "返回");
            return v;
        }

        /// <summary>"AnimaScrollManager": the carousel of owned companions (one sprite per companion), prev/next, description.</summary>
        static AnimaScrollManager AnimaCarousel(Transform parent)
        {
            var m = Add<AnimaScrollManager>("AnimaScrollManager", parent);
            var view = Add<AnimaScrollView>("AnimaScrollView", m.transform);
            view.cellContainer = Obj("Content", view.transform).transform;
            view.cellPrefab = Engine.Prefab(() =>
            {
                var c = Add<AnimaScrollViewCell>("AnimaCell");
                Set(c, "animator", c.gameObject.AddComponent<Animator>());
                Set(c, "image", c.gameObject.AddComponent<Image>());
                Set(c, "new_image", Image("New", c.transform));
                return c.gameObject;
            });
            Set(m, "scrollView", view);
            // Kind 0 gets no sprite: slot i takes the sprite named after kind i+1. With an
            // EN_ANIMA_COUNT of 4, slots 0, 1 and 2 would hold kinds 1, 2 and 3.
            m.AnimaSprite = new Sprite[(int)EN_ANIMA_KIND.EN_ANIMA_COUNT - 1];
            for (int i = 0; i < m.AnimaSprite.Length; i++) m.AnimaSprite[i] = Sprite(((EN_ANIMA_KIND)(i + 1)).ToString());
            foreach (string b in new[] { "PrevCellButton", "NextCellButton" })
            {
                // The object is named without "Cell" (PrevButton, NextButton), while the member it
                // fills keeps the full name PrevCellButton or NextCellButton.
                var button = Add<Button>(b.Replace("Cell", ""), m.transform);
                button.gameObject.AddComponent<Image>();
                Set(m, b, button);
            }
            Set(m, "PreAnimaObj", Obj("PrevArrow", m.transform));
            Set(m, "NextAnimaObj", Obj("NextArrow", m.transform));
            m.AnimaSetumeiText1 = Tmp("Setumei", m.transform);
            return m;
        }

        /// <summary>The story over the result, with story 3's guided item tutorial (each step its own button).</summary>
        static GameObject ResultStory()
        {
            // The image and kakera prefabs are built once, outside the story's builder, so every
            // story instance shares the same two.
            var image = Engine.Prefab(() =>
            {
                var t = Add<StoryTutoImageScript>("TutoImage");
                Set(t, "ImageView", Image("Image", t.transform));
                Set(t, "SetumeiLabel", Tmp("Setumei", t.transform));
                Set(t, "TutoSpAtlas", new SpriteAtlas());
                return t.gameObject;
            });
            var kakera = Engine.Prefab(() => Add<ParticleSystem>("KakeraUp").gameObject);
            return Engine.Prefab(() =>
            {
                var s = Add<StageStartStoryScript>("StageStory");
                // The whole touch area is a Button calling OnTap, and the Image behind it becomes
                // BackImage.
                var back = Button("TouchArea", s.transform, s.OnTap);
                s.BackImageObj = back.gameObject;
                Set(s, "BackImage", back.GetComponent<Image>());
                Set(s, "OyaObj", Obj("Images", s.transform));
                s.TextMesh = Tmp("StoryText", s.transform);
                s.TouchLabelObj = Tmp("TouchLabel", s.transform, "TOUCH", false).gameObject.AddComponent<FadeLoopScript>().gameObject;
                s.SkipObj = Button("SkipButton", s.transform, s.SkipButtonOn, "跳过").gameObject;
                s.SkipObj.SetActive(false);
                // Each tutorial step is a button that starts inactive, so Target cannot reach it
                // and Screen does not list it until the story shows that step.
                GameObject Step(string name, UnityEngine.Events.UnityAction press, string label)
                {
                    var b = Button(name, s.transform, press, label).gameObject;
                    b.SetActive(false);
                    return b;
                }
                // These steps reuse the names ItemButton, KyoukaButton, BuyButton and BackButton
                // from the main UI and item screen. While a step is active, a bare name can match
                // either one, and the path form of a command tells them apart.
                Set(s, "ItemObj", Step("ItemButton", s.ItemButtonOn, "道具"));
                Set(s, "Tab1MaskObj", Step("Tab1Button", s.Tab1ButtonOn, "☆1"));
                Set(s, "KakeraMaskObj", Step("KakeraMask", s.KakeraMaskButtonOn, null));
                Set(s, "KyoukaItemObj", Step("KyoukaButton", s.TutoKyoukaButtonOn, "强化"));
                Set(s, "BuyItemObj", Step("BuyButton", s.TutoBuyButtonOn, "交换"));
                Set(s, "BackMaskObj", Step("BackButton", s.TutoModoruButtonOn, "返回"));
                Set(s, "PreKakeraUpObj", kakera);
                Set(s, "PreStoryImageObj", image);
                Set(s, "RightUpObj", Obj("RightUp", s.transform));
                return s.gameObject;
            });
        }
    }
}
