// The battle scene (MainScene) and its prefabs: the run manager, the girl and her companion, the tap area, floors and
// background, pools of items, hits and shots, the area layouts (stages of waves of enemies), enemies, bullets, barrel, chests.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using static Host.Build;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>
        /// Prefabs must exist before the scene can be built, because MainBattle.Scene and Area read
        /// the static prefab fields that RegisterPrefabs fills.
        /// </summary>
        static partial void RegisterMain()
        {
            MainBattle.RegisterPrefabs();
            SceneManager.Register("MainScene", MainBattle.Scene);
        }
    }

    /// <summary>What the battle's scene and prefab files hold.</summary>
    public static class MainBattle
    {
        /// <summary>Physics layers (the project's collision matrix): items touch only the girl's pick-up circle.</summary>
        public const int ItemLayer = 8, ItemGetLayer = 9;
        /// <summary>
        /// These statics hold prefabs that RegisterPrefabs builds once. Until it runs they are
        /// null, and Scene, Area, Teki and Tama would pass nulls on.
        /// </summary>
        static GameObject[] tekiBase;
        static GameObject hpBar, tekiTama, kabe, baria, story, pause;
        static GameObject[] pools, animaShots;

        public static void RegisterPrefabs()
        {
            // For each of the 32 layers, ItemLayer is set to ignore that layer unless it is
            // ItemGetLayer. For example, l = 8 ignores item–item contact and l = 9 keeps contact
            // with the pick-up circle.
            for (int l = 0; l < 32; l++) Physics2D.IgnoreLayerCollision(ItemLayer, l, l != ItemGetLayer);
            // The bar's slider starts at 1, which is a full HP bar.
            hpBar = Engine.Prefab(() =>
            {
                var bar = Add<TekiHpSliderScript>("TekiHpBar");
                bar.HpSlider = Add<Slider>("HpSlider", bar.transform);
                bar.HpSlider.value = 1f;
                return bar.gameObject;
            });
            // Three breakable enemy shots, scaled up together. The bullet has 1 HP and radius
            // 0.15, the wall (blocking) 3 HP and 0.3, and the barrier 5 HP and 0.6.
            tekiTama = TekiTama("TekiTama", false, 1, 0.15f);
            kabe = TekiTama("TekiKabe", true, 3, 0.3f);
            baria = TekiTama("TekiBaria", false, 5, 0.6f);
            // Five sets of bodies (small, medium, boss), three a set; area n takes set n % 5: the plainest first, the densest fire last.
            tekiBase = new[]
            {
                TekiBase("TekiBase1", EN_TEKI_TYPE.S, EN_TEKI_MOVE.MOVE_X_Yoyo_S, new Vector2(0.8f, 0.8f), false, (EN_TEKI_ATK_KIND.BALL1_NORMAL, 3f, 1)),
                TekiBase("TekiBase2", EN_TEKI_TYPE.M, EN_TEKI_MOVE.MOVE_BASEPOS_RANDOM_S, new Vector2(1f, 0.8f), true, (EN_TEKI_ATK_KIND.BALL1_PLAYER, 3f, 1)),
                TekiBase("TekiBase3", EN_TEKI_TYPE.BOSS_M, EN_TEKI_MOVE.MOVE_X_Yoyo_M, new Vector2(1.6f, 1.2f), true, (EN_TEKI_ATK_KIND.BALL_3WAY, 2.5f, 1), (EN_TEKI_ATK_KIND.BALL_5WAY, 2f, 1)),
                TekiBase("TekiBase4", EN_TEKI_TYPE.S, EN_TEKI_MOVE.MOVE_BASEPOS_RANDOM_M, new Vector2(0.8f, 0.8f), false, (EN_TEKI_ATK_KIND.RUN_ATK, 3f, 1)),
                TekiBase("TekiBase5", EN_TEKI_TYPE.M, EN_TEKI_MOVE.MOVE_X_Yoyo_L, new Vector2(1f, 0.8f), true, (EN_TEKI_ATK_KIND.RUN_ATK_PLAYER, 3f, 1)),
                TekiBase("TekiBase6", EN_TEKI_TYPE.BOSS_M, EN_TEKI_MOVE.MOVE_X_Yoyo_S, new Vector2(1.6f, 1.2f), true, (EN_TEKI_ATK_KIND.BARIA_TUIJYUU, 0f, 1), (EN_TEKI_ATK_KIND.BALL_3WAY, 2.5f, 1)),
                TekiBase("TekiBase7", EN_TEKI_TYPE.S, EN_TEKI_MOVE.MOVE_BASEPOS_RANDOM_L, new Vector2(0.8f, 0.8f), false, (EN_TEKI_ATK_KIND.KABE1_WALL, 0f, 1)),
                TekiBase("TekiBase8", EN_TEKI_TYPE.M, EN_TEKI_MOVE.MOVE_X_Yoyo_M, new Vector2(1f, 0.8f), true, (EN_TEKI_ATK_KIND.BALL3_PLAYER, 3f, 1)),
                TekiBase("TekiBase9", EN_TEKI_TYPE.BOSS_TNOT_L, EN_TEKI_MOVE.NOT_MOVE, new Vector2(2f, 1.4f), true, (EN_TEKI_ATK_KIND.KABE2_WALL, 0f, 1), (EN_TEKI_ATK_KIND.BARIA_FIX, 0f, 1)),
                TekiBase("TekiBase10", EN_TEKI_TYPE.S, EN_TEKI_MOVE.NOT_MOVE, new Vector2(0.8f, 0.8f), false, (EN_TEKI_ATK_KIND.BALL2_NORMAL, 3f, 1)),
                TekiBase("TekiBase11", EN_TEKI_TYPE.M, EN_TEKI_MOVE.MOVE_BASEPOS_RANDOM_M, new Vector2(1f, 0.8f), true, (EN_TEKI_ATK_KIND.BALL2_PLAYER, 3f, 1)),
                TekiBase("TekiBase12", EN_TEKI_TYPE.BOSS_TNOT_M, EN_TEKI_MOVE.MOVE_X_Yoyo_S, new Vector2(1.6f, 1.2f), true, (EN_TEKI_ATK_KIND.BALL3_LINE, 2.5f, 1), (EN_TEKI_ATK_KIND.BALL5_LINE, 2f, 1)),
                TekiBase("TekiBase13", EN_TEKI_TYPE.S, EN_TEKI_MOVE.MOVE_X_Yoyo_L, new Vector2(0.8f, 0.8f), false, (EN_TEKI_ATK_KIND.BALL1_RANDOM, 3f, 2)),
                TekiBase("TekiBase14", EN_TEKI_TYPE.M, EN_TEKI_MOVE.MOVE_HATINOJI, new Vector2(1f, 0.8f), true, (EN_TEKI_ATK_KIND.BALL3_NORMAL, 3f, 1)),
                TekiBase("TekiBase15", EN_TEKI_TYPE.BOSS_L, EN_TEKI_MOVE.MOVE_BASEPOS_RANDOM_L, new Vector2(2f, 1.4f), true, (EN_TEKI_ATK_KIND.BALL2_RANDOM, 2.5f, 1), (EN_TEKI_ATK_KIND.BALL3_RANDOM, 2.5f, 1)),
            };
            // Twenty areas reuse the five body sets. For example, i = 1 and i = 6 both take set 0,
            // i = 7 takes set 1, and i = 20 takes set 4.
            for (int i = 1; i <= 20; i++)
            {
                // The divisor is tekiBase.Length / 3, which is 15 / 3 = 5 sets. The set variable
                // is declared inside the loop, so each lambda captures its own value.
                int set = (i - 1) % (tekiBase.Length / 3);
                // The "Area" and "MArea" prefabs for one number come from the same Area(set) call,
                // so both hold the same layout, each registered under its own name.
                Build.Prefab("Area" + i + "Obj", () => Area(set));
                Build.Prefab("MArea" + i + "Obj", () => Area(set));
            }
            // The position in this list is the kind passed to Shot. Entries 0–2 are row shots, 3–5
            // fan shots, 6–8 big shots and 9 the exploding shot.
            string[] kinds = { "NormalTamaObj", "NormalTamaObj2", "NormalTamaObj3", "KakusanTamaObj", "KakusanTamaObj2", "KakusanTamaObj3", "BigTamaObj", "BigTamaObj2", "BigTamaObj3", "SpObj" };
            for (int k = 0; k < kinds.Length; k++)
            {
                // A C# for-loop variable is one variable shared by all iterations. Copying k gives
                // each lambda a fixed kind.
                int kind = k;
                var shots = new GameObject[5];
                // There are five power levels per kind, named _P1 to _P5. Level lv holds lv + 1
                // bullets, so "_P5" fires five.
                for (int lv = 0; lv < 5; lv++) shots[lv] = Shot(kinds[kind] + "_P" + (lv + 1), kind, lv, "PlayerTamaTag");
                Build.Prefab(kinds[kind], () =>
                {
                    // The kind's root prefab only lists the five volley prefabs, indexed by level
                    // 0–4.
                    var moto = Add<PlayerTamaMotoScript>(kinds[kind]);
                    moto.PreTamaMotoObj = shots;
                    return moto.gameObject;
                });
            }
            animaShots = new GameObject[10];
            // The companion's ten volleys are all row shots (kind 0), with level p / 2. AnimaTama1
            // and AnimaTama2 fire one bullet, and AnimaTama9 and AnimaTama10 fire five.
            for (int p = 0; p < 10; p++) animaShots[p] = Shot("AnimaTama" + (p + 1), 0, p / 2, "AnimaTamaTag");
            // The pool list goes to run.PrePoolObj in this order, positions 0–7. It holds four
            // items, three hit marks and the barrel, so any index into it depends on this order.
            pools = new[]
            {
                Item("ExpItem", EN_GAME_ITEM_KIND.EXP), Item("EsaItem", EN_GAME_ITEM_KIND.ESA), Hit("Hit", false), Hit("HitWeak", true),
                Item("PowerUpItem", EN_GAME_ITEM_KIND.POWERUP), Engine.Prefab(Taru), Item("Esa3Item", EN_GAME_ITEM_KIND.ESA3), Hit("HitKatai", false),
            };
            story = Engine.Prefab(Story);
            // The whole pause dialog is one button, so a tap anywhere on it calls TapEvent.
            pause = Engine.Prefab(() =>
            {
                var p = Add<PauseDialogScript>("PauseDialog");
                p.gameObject.AddComponent<Image>();
                p.gameObject.AddComponent<Button>().onClick.AddListener(p.TapEvent);
                Tmp("PauseLabel", p.transform, "PAUSE");
                return p.gameObject;
            });
        }

        public static void Scene()
        {
            Scenes.Managers();
            // The fade component that Canvases returns becomes the run manager's FadeSc. The white
            // fade canvas below is a separate object.
            var fade = Scenes.Canvases();
            var white = Add<FadeCanvasScript>("WhiteFadeCanvas");
            white.FadeImage = Image("FadeImage", white.transform);
            var ui = Obj("UICanvas", null, "UICanvasTag");
            // AnimeView keeps no reference here and can only be reached by its name or tag.
            Obj("AnimeView", null, "AnimeViewTag");
            var tekiView = Obj("TekiView");

            var run = Add<RunManagerScript>("RunManagerObj", null, "RunManagerTag");
            Set(run, "FadeSc", fade);
            Set(run, "WhiteFadeSc", white);
            // GameObject.Find returns only active objects and gives null if none matches, so an
            // active "DialogCanvas" must already exist when this line runs.
            Set(run, "DialogCanvasObj", GameObject.Find("DialogCanvas"));
            // The story and pause prefabs come from RegisterPrefabs, which must have run first.
            Set(run, "PreStoryObj", story);
            Set(run, "PrePauseObj", pause);
            run.TekiViewObj = tekiView;
            run.PrePoolObj = pools;
            run.PreAnimaTamaMotoObj = animaShots;
            // The damage image, GAME OVER, CLEAR and the two MAX labels are created inactive and
            // stay hidden until shown.
            run.DamageImageObj = Image("DamageImage", ui.transform, false).gameObject;
            run.GameOverObj = Tmp("GameOver", ui.transform, "GAME OVER", false).gameObject;
            run.ClearAnimeObj = Tmp("Clear", ui.transform, "CLEAR", false).gameObject;
            run.ScoreLabel = Tmp("ScoreLabel", ui.transform);
            Set(run, "PlayerLvObj", Image("PlayerLvIcon", ui.transform).gameObject);
            run.PlayerLvLabel = Tmp("PlayerLvLabel", ui.transform);
            Set(run, "PlayerLvMaxObj", Tmp("PlayerLvMax", ui.transform, "MAX", false).gameObject);
            Set(run, "AnimaLvObj", Image("AnimaLvIcon", ui.transform).gameObject);
            run.AnimaLvLabel = Tmp("AnimaLvLabel", ui.transform);
            Set(run, "AnimaLvMaxObj", Tmp("AnimaLvMax", ui.transform, "MAX", false).gameObject);
            run.PlayerExpSlider = Add<Slider>("PlayerExpSlider", ui.transform);
            run.AnimaExpSlider = Add<Slider>("AnimaExpSlider", ui.transform);
            run.AnimaIconImage = Image("AnimaIcon", ui.transform);
            // Ten blank sprites are named anima_icon_1 to anima_icon_10, at indices 0–9.
            run.AnimaIcons = new Sprite[10];
            for (int i = 0; i < 10; i++) run.AnimaIcons[i] = Sprite("anima_icon_" + (i + 1));
            // The wave banner holds five 60-frame animations (2 seconds at 30 fps) and starts
            // inactive.
            run.SSWaveRoot = Roots("WaveAnime", ui.transform, 60, "anime_Wave1", "anime_Wave2", "anime_Wave3", "anime_Wave4", "anime_Wave5");
            run.SSWaveRoot.gameObject.SetActive(false);
            // Both warning roots get the same two 40-frame animations. Which one plays is left to
            // the scripts, and both start inactive.
            run.SSWarrningRootUp = Roots("WarningUp", ui.transform, 40, "anime_Bottom", "anime_Up");
            run.SSWarrningRootBottom = Roots("WarningBottom", ui.transform, 40, "anime_Bottom", "anime_Up");
            run.SSWarrningRootUp.gameObject.SetActive(false);
            run.SSWarrningRootBottom.gameObject.SetActive(false);
            var takara = Obj("Takara");
            run.TakaraSc = new TakaraScript[5];
            for (int i = 0; i < 5; i++)
            {
                var t = Add<TakaraScript>("Takara" + i, takara.transform);
                // Each chest keeps its position 0–4 in TakaraNo, matching its slot in
                // run.TakaraSc.
                t.TakaraNo = i;
                t.TakaraParticle = Add<ParticleSystem>("TakaraParticle", t.transform);
                Set(t, "ImageObj", Image("TakaraImage", t.transform).gameObject);
                run.TakaraSc[i] = t;
            }

            var hearts = Obj("Hearts", ui.transform);
            var heartImages = new GameObject[5];
            // The five heart images become player.PlayerHpImage in this order.
            for (int i = 0; i < 5; i++) heartImages[i] = Image("Heart" + i, hearts.transform).gameObject;
            // The attack gauge is a root object created inactive. Only the player gets a reference
            // to it.
            var gauge = Add<MyImageFillScript>("AtkGage", null, null, false);
            gauge.MyImage = Image("Gage", gauge.transform);

            var anima = Add<AnimaScript>("Anima");
            anima.AtkPosObj = Obj("AtkPos", anima.transform);
            anima.AtkPosObj.transform.localPosition = new Vector3(0, 0.3f, 0);
            Image("AnimaImage", anima.transform);

            var player = Add<PlayerScript>("Player", null, "PlayerTag");
            player.transform.localPosition = new Vector3(-2.15f, -3.2f, 0);
            // The player sits at (-2.15, -3.2) and is turned −90° about z. Its children, such as
            // AtkPos at local (0, 0.5), are rotated with it.
            player.transform.localRotation = Quaternion.Euler(0, 0, -90);
            player.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(0.5f, 0.8f);
            // Six animations at 30 fps. Only anime_Atk (10 frames, a third of a second) carries
            // user-data keys: value 1 at frame 2 and value 2 at frame 9.
            player.SSRoot_Anime = Anime("PlayerAnime", player.transform, ("anime_Run", 20, null), ("anime_Jump", 20, null),
                ("anime_Atk", 10, new[] { (2, 1), (9, 2) }), ("anime_DamageJump", 15, null), ("anime_DamageRun", 15, null), ("anime_Die", 30, null));
            // −1 is the same start index Roots sets, so the player's animations are also started
            // only by scripts.
            player.SSRoot_Anime.IndexAnimationStart = -1;
            player.AtkPosObj = Obj("AtkPos", player.transform);
            player.AtkPosObj.transform.localPosition = new Vector3(0, 0.5f, 0);
            player.PlayerHpImage = heartImages;
            player.AtkGageSc = gauge;
            player.PowerUpGetParticle = Add<ParticleSystem>("PowerUpParticle", player.transform);
            player.LevelUpParticle = Add<ParticleSystem>("LevelUpParticle", player.transform);
            player.LevelUpSSRoot = Roots("LevelUpAnime", player.transform, 30, "anime_AnimaLvUp", "anime_PlayerLvUp");
            player.LevelUpSSRoot.gameObject.SetActive(false);
            // The level-up barrier circle, radius 1.2, starts disabled.
            var baria = Obj("LevelUpBaria", player.transform, "LevelUpBariaTag");
            var bariaCol = baria.AddComponent<CircleCollider2D>();
            bariaCol.radius = 1.2f;
            bariaCol.enabled = false;
            player.LevelUpCollider = bariaCol;
            var itemGet = Obj("ItemGet", player.transform);
            // ItemGetLayer is the one layer that the loop in RegisterPrefabs leaves colliding with
            // items. This 0.3-radius circle is therefore the only collider set up here that items
            // can touch.
            itemGet.layer = ItemGetLayer;
            var itemGetCol = itemGet.AddComponent<CircleCollider2D>();
            itemGetCol.radius = 0.3f;
            player.ItemGetCollider = itemGetCol;
            player.AnimaObj = Obj("AnimaPos", player.transform);
            player.AnimaSc = anima;
            Set(player, "MahoujinObj", Image("Mahoujin", player.transform).gameObject);
            run.PlayerSc = player;
            run.AnimaSc = anima;

            var tap = Add<EventTrigger>("TapGamen", ui.transform);
            // The Image gives the EventTrigger a graphic for UI raycasts to hit, so pointer down
            // and up reach TapGamen and TapUpGamen.
            tap.gameObject.AddComponent<Image>();
            Trigger(tap, EventTriggerType.PointerDown, run.TapGamen);
            Trigger(tap, EventTriggerType.PointerUp, run.TapUpGamen);
            Button("PauseButton", ui.transform, run.PauseButtonOn);

            var yuka = Add<YukaScript>("Yuka");
            // Floor settings: scroll −2, base_y 10, clip_y −10.
            yuka.scrollSpeed = -2f;
            yuka.base_y = 10f;
            yuka.clip_y = -10f;
            yuka.BackObj = new GameObject[2];
            // Two floor sets sit 10 apart, at y 0 and y 10. Each has a 10-tall wall collider at x
            // −2.6 and at x 2.6.
            for (int i = 0; i < 2; i++)
            {
                var set = Obj("YukaSet" + i, yuka.transform);
                set.transform.localPosition = new Vector3(0, i * 10f, 0);
                Wall(set.transform, "YukaL", "LYukaTag", -2.6f);
                Wall(set.transform, "YukaR", "RYukaTag", 2.6f);
                yuka.BackObj[i] = set;
            }
            var bg = Add<Done_BGScroller>("Haikei");
            // The background scrolls at −0.2, a tenth of the floor's −2.
            bg.scrollSpeed = -0.2f;
            Image("HaikeiImage", bg.transform).gameObject.AddComponent<WideScalerScript>();
        }

        static void Trigger(EventTrigger t, EventTriggerType type, UnityEngine.Events.UnityAction action)
        {
            var e = new EventTrigger.Entry { eventID = type };
            // The listener drops the event data and calls the parameterless action.
            e.callback.AddListener(_ => action());
            t.triggers.Add(e);
        }

        static void Wall(Transform parent, string name, string tag, float x)
        {
            var w = Obj(name, parent, tag);
            w.transform.localPosition = new Vector3(x, 0, 0);
            // The wall is 0.4 wide and 10 tall, the same height as the spacing between floor sets.
            w.AddComponent<BoxCollider2D>().size = new Vector2(0.4f, 10f);
            w.AddComponent<Image>();
        }

        /// <summary>A SpriteStudio root with played-once animations of the same length, started only by the scripts.</summary>
        static Script_SpriteStudio_Root Roots(string name, Transform parent, int frames, params string[] names)
        {
            var root = Anime(name, parent);
            // Every animation gets the same frame count at 30 fps. Anime(name, parent) was called
            // with no animations, so only these are added.
            foreach (string n in names) root.AnimationAdd(n, frames, 30);
            root.IndexAnimationStart = -1;
            return root;
        }

        /// <summary>One area: 3 stages of 3 waves (small enemies, medium ones with weak and hard spots, a boss), of one set of bodies.</summary>
        static GameObject Area(int set)
        {
            var area = Add<AreaManagerScript>("Area");
            // The range takes the set's three bodies. For example, set 2 gives indices 6..9,
            // exclusive, which are TekiBase7, TekiBase8 and TekiBase9.
            area.TekiBaseObj = tekiBase[(3 * set)..(3 * set + 3)];
            area.StageDatas = new StageDataSt[3];
            // All three stages get the same three waves and differ only in their names. The result
            // is nine wave objects per area.
            for (int s = 0; s < 3; s++)
            {
                area.StageDatas[s].WaveObj = new[]
                {
                    Wave(area.transform, "Stage" + s + "Wave0", true,
                        Teki(EN_BASETEKI_KIND.BASE1, EN_TEKI_INIT_POS.POS_TOP_LR, EN_TEKI_BASE_POS.POS_TOP_LR, 30, 100, false),
                        Teki(EN_BASETEKI_KIND.BASE1, EN_TEKI_INIT_POS.POS_TOP_CC, EN_TEKI_BASE_POS.POS_TOP_CC, 30, 100, false),
                        Teki(EN_BASETEKI_KIND.BASE1, EN_TEKI_INIT_POS.POS_TOP_RL, EN_TEKI_BASE_POS.POS_TOP_RL, 30, 100, false)),
                    Wave(area.transform, "Stage" + s + "Wave1", false,
                        Teki(EN_BASETEKI_KIND.BASE2, EN_TEKI_INIT_POS.POS_LEFT_C, EN_TEKI_BASE_POS.POS_CENTER_CL, 60, 200, true),
                        Teki(EN_BASETEKI_KIND.BASE2, EN_TEKI_INIT_POS.POS_RIGHT_C, EN_TEKI_BASE_POS.POS_CENTER_CR, 60, 200, true)),
                    Wave(area.transform, "Stage" + s + "Wave2", false,
                        Teki(EN_BASETEKI_KIND.BASE3, EN_TEKI_INIT_POS.POS_TOP_CC, EN_TEKI_BASE_POS.POS_TOP_CC, 200, 1000, true)),
                };
            }
            return area.gameObject;
        }

        static GameObject Wave(Transform area, string name, bool powerUp, params TekiScript[] tekis)
        {
            // Each wave is created inactive under the area, with 8 seconds until the next wave.
            var w = Add<WaveScript>(name, area, null, false);
            w.NextWaveTime = 8f;
            w.WaveMoveY = 0.002f;
            w.PowerUpFlg = powerUp;
            w.TekiObj = new List<GameObject>();
            for (int i = 0; i < tekis.Length; i++)
            {
                tekis[i].name = "Teki" + i;
                // Passing false keeps each enemy's local transform as built, under the wave.
                tekis[i].transform.SetParent(w.transform, false);
                w.TekiObj.Add(tekis[i].gameObject);
            }
            return w.gameObject;
        }

        static TekiScript Teki(EN_BASETEKI_KIND kind, EN_TEKI_INIT_POS init, EN_TEKI_BASE_POS pos, double hp, long point, bool bar)
        {
            var t = Add<TekiScript>("Teki");
            t.BaseKind = kind;
            t.InitPosKind = init;
            t.BasePosKind = pos;
            t.MaxHp = hp;
            t.Point = point;
            // The count is 2 for BASE3 and 1 otherwise. In tekiBase, the third body of each set is
            // the one listed with two attacks.
            t.AtkPatarnNum = kind == EN_BASETEKI_KIND.BASE3 ? 2 : 1;
            t.TekiAtkKankaku = 2.5f;
            t.MoveSpeed = 1.5f;
            t.MoveWait = 0.5f;
            t.MoveWaitRandomFlg = true;
            t.HpBarFlg = bar;
            t.HpBarYPos = -0.8f;
            t.PreHpBar = hpBar;
            return t;
        }

        /// <summary>An enemy body: its animations, its attacks, and hit zones (normal; with weak and hard ones if armoured).</summary>
        static GameObject TekiBase(string name, EN_TEKI_TYPE type, EN_TEKI_MOVE move, Vector2 size, bool armoured, params (EN_TEKI_ATK_KIND kind, float speed, int rensha)[] atks)
        {
            return Engine.Prefab(() =>
            {
                var b = Add<BaseTekiScript>(name);
                b.TekiType = type;
                b.TekiMovePatarn = move;
                // Each tuple becomes one attack. Its fired object comes from Tama and its number
                // from Fnum, and every attack waits a fixed 0.3 between shots in a burst.
                b.AtkData = System.Array.ConvertAll(atks, a => new ST_ATK_DATA { AtkKind = a.kind, AtkObj = Tama(a.kind), Speed = a.speed, RenshaCt = a.rensha, RenshaWait = 0.3f, fnum1 = Fnum(a.kind) });
                b.SSAniRoot = Anime("TekiAnime", b.transform, ("anime_Atk", 20, new[] { (10, 1) }), ("anime_Die", 15, null), ("anime_Idle", 30, null));
                b.SSAniRoot.IndexAnimationStart = -1;
                b.DieParticle = Add<ParticleSystem>("DieParticle", b.transform);
                b.AtkPointObj = Obj("AtkPoint", b.transform);
                // The attack point sits on the body's bottom edge. For example, size.y 0.8 puts it
                // at y −0.4.
                b.AtkPointObj.transform.localPosition = new Vector3(0, -size.y / 2, 0);
                Zone(b, "HitNormal", EN_HIT_TYPE.NORMAL, 1f, size, Vector2.zero);
                if (armoured)
                {
                    // Weak zone (×2): a third of the width and 0.3 tall, centred 0.15 below the
                    // bottom edge. For size (1, 0.8) it spans y −0.7 to −0.4.
                    Zone(b, "HitWeak", EN_HIT_TYPE.WEAK, 2f, new Vector2(size.x / 3, 0.3f), new Vector2(0, -size.y / 2 - 0.15f));
                    // Hard zones (×0): 0.3 wide and as tall as the body, centred at ±(size.x / 2 +
                    // 0.15). For width 1 they span x 0.5 to 0.8 on each side.
                    Zone(b, "HitHardL", EN_HIT_TYPE.HARD, 0f, new Vector2(0.3f, size.y), new Vector2(-size.x / 2 - 0.15f, 0));
                    Zone(b, "HitHardR", EN_HIT_TYPE.HARD, 0f, new Vector2(0.3f, size.y), new Vector2(size.x / 2 + 0.15f, 0));
                }
                return b.gameObject;
            });
        }

        /// <summary>What an attack fires: walls slide to a side and fall, barriers stand still and take more shots, else bullets.</summary>
        static GameObject Tama(EN_TEKI_ATK_KIND kind)
            => kind is EN_TEKI_ATK_KIND.KABE1_WALL or EN_TEKI_ATK_KIND.KABE2_WALL ? kabe
                : kind is EN_TEKI_ATK_KIND.BARIA_TUIJYUU or EN_TEKI_ATK_KIND.BARIA_FIX ? baria : tekiTama;

        /// <summary>An attack's number: the gap of a line, the spread in degrees of a random shot, the height of a barrier.</summary>
        static float Fnum(EN_TEKI_ATK_KIND kind)
            => kind is EN_TEKI_ATK_KIND.BALL3_LINE or EN_TEKI_ATK_KIND.BALL5_LINE ? 0.8f
                : kind is EN_TEKI_ATK_KIND.BARIA_TUIJYUU or EN_TEKI_ATK_KIND.BARIA_FIX ? -0.5f
                : kind >= EN_TEKI_ATK_KIND.BALL1_RANDOM && kind <= EN_TEKI_ATK_KIND.BALL3_RANDOM ? 30f : 0f;

        /// <summary>An enemy shot, worn down by the girl's shots: a bullet, a wall (block) or a barrier.</summary>
        static GameObject TekiTama(string name, bool block, int hp, float radius)
        {
            return Engine.Prefab(() =>
            {
                // All three enemy shots share the tag "KowareruTekiTamaTag". They differ only by
                // BlockFlg, HP and radius.
                var t = Add<TekiTamaScript>(name, null, "KowareruTekiTamaTag");
                t.AnimationViewFlg = true;
                t.BlockFlg = block;
                t.TamaHp = hp;
                t.gameObject.AddComponent<CircleCollider2D>().radius = radius;
                Image("TamaImage", t.transform);
                return t.gameObject;
            });
        }

        static void Zone(BaseTekiScript b, string name, EN_HIT_TYPE type, float bai, Vector2 size, Vector2 pos)
        {
            // Every zone is tagged "TekiTag" and links back to its body through MyBaseTekiScript.
            var z = Add<TekiHitBaiScript>(name, b.transform, "TekiTag");
            z.MyBaseTekiScript = b;
            z.HitType = type;
            z.HitBai = bai;
            z.transform.localPosition = pos;
            z.gameObject.AddComponent<BoxCollider2D>().size = size;
        }

        /// <summary>A volley: kind 0-2 normal (a row), 3-5 spread (a fan), 6-8 big, 9 exploding; one more bullet per power level.</summary>
        static GameObject Shot(string name, int kind, int lv, string tag)
        {
            return Engine.Prefab(() =>
            {
                var m = Add<PlayerTamaMatomeScript>(name);
                // The volley's UnEnableTime is 1 second.
                m.gameObject.AddComponent<UnEnableTimeScript>().UnEnableTime = 1f;
                int n = lv + 1;
                m.PlayerTamaSc = new PlayerTamaScript[n];
                for (int i = 0; i < n; i++)
                {
                    var t = Add<PlayerTamaScript>("Tama" + i, m.transform, tag);
                    // The offsets centre the bullets on the volley. n = 3 gives −1, 0, 1, and n =
                    // 4 gives −1.5, −0.5, 0.5, 1.5, times 0.2 along x.
                    float off = i - (n - 1) / 2f;
                    t.transform.localPosition = new Vector3(off * 0.2f, 0, 0);
                    t.Speed = tag == "AnimaTamaTag" ? 10f : 12f;
                    // The damage factor grows within each group of three. Kinds 0, 3, 6 and 9 give
                    // 1.0, kind 4 gives 1.2, and kind 8 gives 1.4.
                    t.DamageBai = 1f + 0.2f * (kind % 3);
                    if (kind / 3 == 1)
                    {
                        // Fan bullets tilt 10° per offset. For off = −1, Kakudo is 10 and SpVec is
                        // (sin −10°, cos −10°) ≈ (−0.174, 0.985).
                        t.Kakudo = -off * 10f;
                        t.SpVec = new Vector3(Mathf.Sin(off * 10f * Mathf.Deg2Rad), Mathf.Cos(off * 10f * Mathf.Deg2Rad), 0);
                    }
                    // Kinds 6–8 are big: TamaTuyosa 2 and a 0.4 × 0.5 box instead of 0.2 × 0.4.
                    // Kind 9 gives 9 / 3 = 3, so it is neither fan nor big.
                    bool big = kind / 3 == 2;
                    if (big) t.TamaTuyosa = 2;
                    t.gameObject.AddComponent<BoxCollider2D>().size = big ? new Vector2(0.4f, 0.5f) : new Vector2(0.2f, 0.4f);
                    Set(t, "TamaImageObj", Image("TamaImage", t.transform).gameObject);
                    if (kind == 9)
                    {
                        t.SpFlg = true;
                        // Each exploding bullet carries its own inactive blast child, radius 0.8,
                        // linked both ways with the bullet.
                        var baku = Add<SpTamaBakuhatuScript>("Bakuhatu", t.transform, "SpTamaBakuhatuTag", false);
                        baku.PTamaSc = t;
                        baku.gameObject.AddComponent<CircleCollider2D>().radius = 0.8f;
                        Set(baku, "BakuAnim", baku.gameObject.AddComponent<Animator>());
                        t.SpBakuhatuSc = baku;
                    }
                    m.PlayerTamaSc[i] = t;
                }
                return m.gameObject;
            });
        }

        static GameObject Item(string name, EN_GAME_ITEM_KIND kind)
        {
            return Engine.Prefab(() =>
            {
                var item = Add<GameItemScript>(name);
                item.ItemKind = kind;
                // Putting the item on ItemLayer makes it collide only with the girl's ItemGet
                // circle, under the layer setup in RegisterPrefabs.
                item.gameObject.layer = ItemLayer;
                item.gameObject.AddComponent<Rigidbody2D>().mass = 0.1f;
                item.gameObject.AddComponent<CircleCollider2D>().radius = 0.15f;
                Image("ItemImage", item.transform);
                return item.gameObject;
            });
        }

        static GameObject Hit(string name, bool weak)
        {
            return Engine.Prefab(() =>
            {
                var hit = Add<UnEnableTimeScript>(name);
                // Hit marks last 0.3 seconds. Only the weak variant adds a "WEAK" label with a
                // WeakScript.
                hit.UnEnableTime = 0.3f;
                Image("HitImage", hit.transform);
                if (weak) Tmp("WeakLabel", hit.transform, "WEAK").gameObject.AddComponent<WeakScript>();
                return hit.gameObject;
            });
        }

        /// <summary>The powder barrel: shot until its strength is gone, then its blast circle hurts the enemies it covers.</summary>
        static GameObject Taru()
        {
            var taru = Add<TaruScript>("KayakuDaru", null, "KayakuDaruTag");
            // The barrel has strength 10, a 0.6 box and a light 0.02 Rigidbody2D. The
            // TaruHitScript on the same object points back to it.
            taru.Tuyosa = 10;
            var col = taru.gameObject.AddComponent<BoxCollider2D>();
            col.size = new Vector2(0.6f, 0.6f);
            Set(taru, "MyCollider", col);
            taru.gameObject.AddComponent<Rigidbody2D>().mass = 0.02f;
            taru.gameObject.AddComponent<TaruHitScript>().OyaTaruSc = taru;
            taru.TaruAnimeObj = Image("TaruImage", taru.transform).gameObject;
            taru.BakuhatuParticle = Add<ParticleSystem>("BakuhatuParticle", taru.transform);
            // The blast circle, radius 2, starts inactive and is linked both ways with the barrel.
            var hani = Add<TaruHaniScript>("TaruHani", taru.transform, null, false);
            hani.MyCollider = hani.gameObject.AddComponent<CircleCollider2D>();
            hani.MyCollider.radius = 2f;
            hani.TaruSc = taru;
            taru.TaruHaniSc = hani;
            return taru.gameObject;
        }

        /// <summary>The story shown over the battle: typed text, a full-screen tap area, skip, and the tutorial pictures.</summary>
        static GameObject Story()
        {
            var s = Add<StageStartStoryScript>("StageStartStory");
            Set(s, "BackImage", Image("BackImage", s.transform));
            // The full-screen touch area is a button whose press calls OnTap. The "TOUCH" label
            // starts inactive and carries a FadeLoopScript.
            s.BackImageObj = Button("TouchArea", s.transform, s.OnTap).gameObject;
            s.TextMesh = Tmp("StoryText", s.transform);
            s.TouchLabelObj = Tmp("TouchLabel", s.transform, "TOUCH", false).gameObject.AddComponent<FadeLoopScript>().gameObject;
            s.SkipObj = Button("SkipButton", s.transform, s.SkipButtonOn, "跳过").gameObject;
            Set(s, "OyaObj", Obj("ImageParent", s.transform));
            // The tutorial picture template is nested and built with Engine.Prefab, so it is
            // reachable only through PreStoryImageObj, not through Resources.Load.
            Set(s, "PreStoryImageObj", Engine.Prefab(() =>
            {
                var img = Add<StoryTutoImageScript>("StoryTutoImage");
                Set(img, "SetumeiLabel", Tmp("SetumeiLabel", img.transform));
                Set(img, "TutoSpAtlas", new UnityEngine.U2D.SpriteAtlas());
                Set(img, "ImageView", Image("TutoImage", img.transform));
                return img.gameObject;
            }));
            return s.gameObject;
        }
    }
}
