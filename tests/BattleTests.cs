/*
 * Plays whole battles through the host's typed commands and checks the results in the screen dump,
 * the captured console output and the scripts' own fields. Most tests start with Battle, which
 * writes a save, launches, picks an area, loads MainScene and waits out the opening. The battle
 * then runs on its own while the test steers it. The static lookups run again on every read, so
 * they follow whatever scene is loaded now. The tests after the rules heading call
 * RunManagerScript, TekiScript and AreaManagerScript members directly, some after setting
 * non-public fields through reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

public class BattleTests : GameTest
{
    static RunManagerScript Run => Find("RunManagerObj").GetComponent<RunManagerScript>();
    static PlayerScript Girl => Find("Player").GetComponent<PlayerScript>();
    static AreaManagerScript Area => Object.FindObjectOfType<AreaManagerScript>();
    /// <summary>
    /// Counts only the active children of the Hearts object, so it reads the hearts still shown
    /// rather than the girl's stored life.
    /// </summary>
    static int Hearts => Find("Hearts").transform.Cast<Transform>().Count(t => t.gameObject.activeSelf);

    /// <summary>A battle on an area picked as the area select does, played past the fade and the wave banner.</summary>
    RunManagerScript Battle(int area = 0, Action<GameDataClass> save = null)
    {
        // TutorialSt is set before the caller's change runs, so a caller can still override it.
        // Saved resets the engine afterwards, so the Launch below starts fresh from the file it
        // wrote.
        Saved(g => { g.TutorialSt = -1; save?.Invoke(g); });
        Launch();
        // SelectArea is set after Launch because the PlayerDataManagerScript singleton exists only
        // once a launch has run.
        Player.SelectArea = area;
        SceneManager.LoadScene("MainScene");
        // In AreaBattleLoadsItsArea the status is still STAGE_TEXT one second after the load and
        // RUN four seconds after it, so 3.5 seconds lands inside the running battle.
        Do("wait 3.5");
        return Run;
    }

    /// <summary>
    /// With no statuses given, every TekiScript in the scene is returned; otherwise only those
    /// whose Teki_Status is one of those listed.
    /// </summary>
    static TekiScript[] Tekis(params EN_TEKI_STATUS[] st) => Object.FindObjectsOfType<TekiScript>().Where(t => st.Length == 0 || st.Contains(t.Teki_Status)).ToArray();
    static TekiScript[] Fighting => Tekis(EN_TEKI_STATUS.IDLE, EN_TEKI_STATUS.ATK);
    /// <summary>
    /// Life is the mantissa Hp times ten to the HpKeisuu, the form Seikika keeps. For example, Hp 3
    /// with HpKeisuu 1 gives 30.
    /// </summary>
    static double Life(TekiScript t) => Get<double>(t, "Hp") * Math.Pow(10, Get<int>(t, "HpKeisuu"));

    /// <summary>Plays on until the result scene is loaded; returns the battle's screen last seen before.</summary>
    string UntilResult(float seconds, Action each = null)
    {
        // The loop checks the scene before it updates seen, so the value returned is the screen
        // from the last half-second still in the battle, not the result screen.
        string seen = Screen;
        for (float t = 0; t < seconds; t += 0.5f)
        {
            // each runs before every half-second step. HitsCostHearts uses it to record the hearts
            // left just before the scene changes.
            each?.Invoke();
            Do("wait 0.5");
            if (Scene == "ResultScene") return seen;
            seen = Screen;
        }
        // Runs after seconds / 0.5 steps with no result scene; it throws, so the return below is
        // never reached.
        Assert.Fail("ResultScene was not requested");
        return null;
    }

    /// <summary>Jumps, and over x taps in the air and holds until the shots run out.</summary>
    void AttackOver(float x)
    {
        // A tap and release starts the jump; the girl then travels while the loop waits.
        Do("down TapGamen", "up TapGamen");
        // Waits for at most 60 frames of 1/60 s, about one second, for the girl to come within
        // 0.15 of x. If she never does, the attack below runs wherever she is.
        for (int i = 0; i < 60 && Mathf.Abs(Girl.transform.position.x - x) > 0.15f; i++) Do("wait 0.0167");
        // Holding for 2.2 s lasts until the shots run out; the 1.2 s after the release lets her
        // come down before the next pass.
        Do("down TapGamen", "wait 2.2", "up TapGamen", "wait 1.2");
    }

    /// <summary>A volley of the girl's shots fired from pos, as her attack animation fires them.</summary>
    void Shoot(Vector3 pos)
    {
        // A pooled PLAYER_TAMA_P1 group stands in for one volley. Each shot in it gets the girl's
        // Atk, AtkKeisuu and object, so its damage is worked out as her own shots' damage is.
        GameObject v = Run.PlayerPoolObj[(int)EN_POOL_OBJ.PLAYER_TAMA_P1].GetInstance();
        v.transform.position = pos;
        foreach (PlayerTamaScript t in v.GetComponent<PlayerTamaMatomeScript>().PlayerTamaSc) t.SetPlayerTamaData(Girl.Atk, Girl.AtkKeisuu, Girl.gameObject);
        // The 0.1 s wait lets the shots reach and hit whatever sits at pos before the caller reads
        // the result.
        Do("wait 0.1");
    }

    /// <summary>An item dropped at the girl, as a dying enemy drops it from its pool.</summary>
    void Drop(EN_POOL_OBJ pool, double exp = 0)
    {
        GameObject item = Run.PlayerPoolObj[(int)pool].GetInstance();
        // SetNum carries the experience value; drops that give no experience use 0.
        item.GetComponent<GameItemScript>().SetNum(exp);
        // Placing the item 0.3 above the girl lets it be picked up within the 0.3 s wait below.
        item.transform.position = Girl.transform.position + new Vector3(0, 0.3f, 0);
        Do("wait 0.3");
    }

    [Fact]
    public void FirstPlayTypesStoryOverPausedBattleThenBannerAndRun()
    {
        // There is no Saved call, so this launch starts from a fresh save in the test's own
        // folder.
        Launch();
        Do("wait 1", "click TouchGamen", "wait 1.5");
        Assert.Contains("DialogCanvas/StageStartStory(Clone)/StoryText: <alpha=#FF>", Screen);
        Assert.Equal(EN_GAME_STATUS.STORY, Run.GameStatus);
        // timeScale 0 shows that the battle is paused under the story while the story keeps
        // typing.
        Assert.Equal(0f, Time.timeScale);
        Assert.Contains("[sound] BGM_STORY", Out.ToString());
        // Clicks at most 80 times and stops as soon as TouchArea is gone, so a story that never
        // closes ends the loop instead of hanging it.
        for (int i = 0; i < 80 && Find("TouchArea") != null; i++) Do("click TouchArea");
        Do("wait 0.5");
        Assert.Null(Find("StageStartStory(Clone)"));
        Assert.NotNull(Find("UICanvas/WaveAnime"));
        // After the story closes, time runs again, and the wave banner is up before the status
        // reaches RUN.
        Assert.Equal(1f, Time.timeScale);
        Do("wait 3");
        Assert.Equal(EN_GAME_STATUS.RUN, Run.GameStatus);
        // Three fighting at the start of the first wave is the count the area tests also expect.
        Assert.Equal(3, Fighting.Length);
        Assert.Contains("[sound] BGM_MAIN", Out.ToString());
    }

    [Fact]
    public void AreaBattleLoadsItsAreaThenFadeBannerAndFirstWave()
    {
        // StageClearNo 9 makes StageNo 9 in this battle, as checked below together with the
        // STAGE_TEXT status.
        Saved(g => { g.TutorialSt = -1; g.StageClearNo = 9; });
        Launch();
        Player.SelectArea = 3;
        SceneManager.LoadScene("MainScene");
        Do("wait 1");
        // SelectArea 3 loads the object named Area4Obj, so the number in the prefab's name is one
        // higher than the area index.
        Assert.NotNull(Find("TekiView/Area4Obj(Clone)"));
        Assert.Null(Find("FadeCanvas"));
        Assert.Null(Find("StageStartStory(Clone)"));
        Assert.NotNull(Find("UICanvas/WaveAnime"));
        Assert.Equal((9, EN_GAME_STATUS.STAGE_TEXT), (Run.StageNo, Run.GameStatus));
        Do("wait 3");
        Assert.Equal(EN_GAME_STATUS.RUN, Run.GameStatus);
        Assert.Null(Find("UICanvas/WaveAnime"));
        Assert.Equal(3, Fighting.Length);
        Assert.Contains("UICanvas/ScoreLabel: 0", Screen);
    }

    [Fact]
    public void TapJumpsAndAirTapHoldsTheGirlFiringWhileTheGaugeDrops()
    {
        Battle();
        PlayerScript girl = Girl;
        // After a tap, release and 0.4 s the girl is in JUMP and still between x -1.9 and 1.9.
        Do("down TapGamen", "up TapGamen", "wait 0.4");
        Assert.Equal(EN_PLAYER_STATUS.JUMP, girl.Player_Status);
        Assert.InRange(girl.transform.position.x, -1.9f, 1.9f);
        // A press held in the air makes the girl hold still in the air. held is read 0.1 s after
        // the press, and she is still there 0.8 s later.
        Do("down TapGamen", "wait 0.1");
        Vector3 held = girl.transform.position;
        UnityEngine.UI.Image gauge = Find("AtkGage").GetComponent<MyImageFillScript>().MyImage;
        // The gauge's fill is read at the start of the hold, so the later assertion checks that it
        // went down during the attack.
        float first = gauge.fillAmount;
        Do("wait 0.8");
        Assert.Equal(EN_PLAYER_STATUS.ATK, girl.Player_Status);
        Assert.Equal(held, girl.transform.position);
        Assert.True(gauge.fillAmount < first);
        // Shots tagged PlayerTamaTag must exist above the point where she is held; AnimaTamaTag
        // shots, checked next, must exist as well.
        Assert.Contains(Object.FindObjectsOfType<PlayerTamaScript>(), t => t.CompareTag("PlayerTamaTag") && t.transform.position.y > held.y);
        Assert.Contains(Object.FindObjectsOfType<PlayerTamaScript>(), t => t.CompareTag("AnimaTamaTag"));
        Do("up TapGamen", "wait 1.2");
        Assert.Equal(EN_PLAYER_STATUS.RUN, girl.Player_Status);
        // On release she lands back in RUN at x 2.15, to two decimal places, and the gauge is
        // hidden again.
        Assert.Equal(2.15f, girl.transform.position.x, 2);
        Assert.False(gauge.gameObject.activeInHierarchy);

        // a hit mid-attack resumes the jump as a jump, and the damage pose gives way to it;
        // the girl's collider is off so that the enemies' random fire adds no hit of its own
        girl.PlayerAtarihantei(false);
        Do("down TapGamen", "up TapGamen", "wait 0.3", "down TapGamen", "wait 0.2");
        Assert.Equal(EN_PLAYER_STATUS.ATK, girl.Player_Status);
        // HpChange(-1) is called directly. Status must be JUMP immediately after the call, without
        // waiting a frame.
        girl.HpChange(-1);
        Assert.Equal(EN_PLAYER_STATUS.JUMP, girl.Player_Status);
        Do("wait 0.55");
        // Playing reads the name of the animation indexAnimation points to. After 0.55 s this must
        // be anime_Jump, not a damage animation.
        Assert.Equal("anime_Jump", Playing(girl.SSRoot_Anime));
    }

    [Fact]
    public void EnemiesFlyInFireAndFallToShotsForPointsAndDrops()
    {
        Battle();
        // After Battle's 3.5 s the three fighting must already have arrived with y between 2.5 and
        // 3.5.
        Assert.All(Fighting, t => Assert.InRange(t.transform.position.y, 2.5f, 3.5f));
        // TekiAtkCt is set to 0 on each one; the next assertion expects TekiTamaScript objects in
        // the scene within a second after that.
        foreach (TekiScript t in Fighting) t.TekiAtkCt = 0;
        Do("wait 1");
        Assert.NotEmpty(Object.FindObjectsOfType<TekiTamaScript>());
        TekiTamaScript loose = Object.FindObjectsOfType<TekiTamaScript>()[0];
        // SetTamaData with a null owner, a downward direction and 2 re-aims one loose
        // TekiTamaScript; its y must have dropped 0.1 s later.
        loose.SetTamaData(null, Vector3.down, 2);
        float y = loose.transform.position.y;
        Do("wait 0.1");
        Assert.True(loose.transform.position.y < y);
        // Picks the one nearest x = 0, so AttackOver has the shortest way to go.
        TekiScript centre = Fighting.OrderBy(t => Mathf.Abs(t.transform.position.x)).First();
        // Makes up to three attack passes. Statuses at or past DIE in the enum order count as
        // beaten, so the loop stops early once it falls.
        for (int i = 0; i < 3 && centre.Teki_Status < EN_TEKI_STATUS.DIE; i++) AttackOver(centre.transform.position.x);
        Assert.True(centre.Teki_Status >= EN_TEKI_STATUS.DIE);
        // A single beaten one makes the score read 100, and an item must lie in the scene
        // afterwards.
        Assert.Contains("UICanvas/ScoreLabel: 100", Screen);
        Assert.Contains("[sound] SE_TEKI_DIE", Out.ToString());
        Assert.NotEmpty(Object.FindObjectsOfType<GameItemScript>());
    }

    [Fact]
    public void WeakSpotsTakeDoubleHardOnesNoneAndHpBarsFollow()
    {
        Battle();
        // Damage of 1e6 at exponent 0 ends the whole first wave at once. The 1.5 s wait brings the
        // next wave, in which one has HpBarFlg set.
        foreach (TekiScript t in Fighting) t.DamageUketa(1e6, 0);
        Do("wait 1.5");
        TekiScript teki = Fighting.First(t => t.HpBarFlg);
        TekiHpSliderScript bar = Get<TekiHpSliderScript>(teki, "HpSliderSc");
        // TekiAtkCt is set to 99 on this one before the shots are fired.
        teki.TekiAtkCt = 99;
        Assert.Equal(teki.transform.position, bar.transform.position);
        // c is 1.1 below the position; the shots below are placed relative to it.
        Vector3 c = teki.transform.position + new Vector3(0, -1.1f, 0);
        // a is one shot's share of the six parts the bar is checked against. For example, Atk 10
        // gives a = 1: the first shot leaves 5/6 ≈ 0.833, the centre shot takes two more parts and
        // leaves 3/6 = 0.5, and the shot at (0.65, 0.4) leaves it at 0.5.
        float a = (float)Girl.Atk / 10;
        Shoot(c + new Vector3(0.35f, 0, 0));
        Assert.Equal((6 - a) / 6, bar.HpSlider.value, 3);
        Shoot(c);
        Assert.Equal((6 - 3 * a) / 6, bar.HpSlider.value, 3);
        Shoot(c + new Vector3(0.65f, 0.4f, 0));
        Assert.Equal((6 - 3 * a) / 6, bar.HpSlider.value, 3);
        // The bar must still sit exactly on the position after the three volleys, as it did before
        // them.
        Assert.Equal(teki.transform.position, bar.transform.position);
    }

    [Fact]
    public void PickupsLevelGirlAndCompanionAndPowerUpShotsToTheLimit()
    {
        // ATK_UP1 at level 1 in the save makes the girl's Atk 11 in battle.
        Battle(0, g => g.ItemLv[(int)EN_ITEM_KIND.EN_ATK_UP1] = 1);
        Assert.Equal(11, Girl.Atk, 3);
        // PowerUpChange(-1) is used to start the power-up test from level 0.
        Girl.PowerUpChange(-1);
        Assert.Equal(0, Girl.PowerUpLv);
        Drop(EN_POOL_OBJ.EXP_ITEM, 10);
        // The label reads 2 while GameData.PlayerLv reads 1, so the label shows one more than the
        // stored level.
        Assert.Contains("UICanvas/PlayerLvLabel: 2", Screen);
        Assert.NotNull(Find("Player/LevelUpAnime"));
        Assert.Equal(1, Player.GameData.PlayerLv);
        // Two ESA3 items take the companion's label to 2.
        Drop(EN_POOL_OBJ.ESA3_ITEM);
        Drop(EN_POOL_OBJ.ESA3_ITEM);
        Assert.Contains("UICanvas/AnimaLvLabel: 2", Screen);
        Drop(EN_POOL_OBJ.POWERUP);
        Assert.Equal(1, Girl.PowerUpLv);
        // Three more POWERUP pickups after the first raise PowerUpLv by only one more, to 2.
        for (int i = 0; i < 3; i++) Drop(EN_POOL_OBJ.POWERUP);
        Assert.Equal(2, Girl.PowerUpLv);
        // A jump and a short air attack fire one volley at the new level.
        Do("down TapGamen", "up TapGamen", "wait 0.4", "down TapGamen", "wait 0.2", "up TapGamen");
        // The volley must hold three shots, the first of them active, with y above -3.5 so it is
        // on screen.
        Assert.Contains(Object.FindObjectsOfType<PlayerTamaMatomeScript>(), m => m.PlayerTamaSc.Length == 3 && m.PlayerTamaSc[0].gameObject.activeSelf && m.transform.position.y > -3.5f);
    }

    [Fact]
    public void BarrelFallsOnItsWaveAndItsBlastHurtsEnemies()
    {
        RunManagerScript run = Battle();
        TaruScript taru = null;
        // Checks up to 240 half-second steps, about two minutes, for a TaruScript to appear. Each
        // step tops up the girl's life by 5 and ends every fighting one so the waves move on.
        for (int i = 0; i < 240 && (taru = Object.FindObjectOfType<TaruScript>()) == null; i++)
        {
            Girl.HpChange(5);
            foreach (TekiScript t in Fighting) t.DamageUketa(1e6, 0);
            Do("wait 0.5");
        }
        // The barrel appears on the stage and wave that KayakuDaruStageNo and KayakuDaruWaveNo
        // name.
        Assert.Equal((run.KayakuDaruStageNo, run.KayakuDaruWaveNo), (run.LocalStageNo, Area.WaveNo));
        // Waits up to 2 s for the new wave's fighters, since the loop above may stop just as the
        // barrel's wave begins.
        for (int i = 0; i < 20 && Fighting.Length == 0; i++) Do("wait 0.1");
        Assert.True(taru.gameObject.activeSelf);
        // Moves the barrel onto the fighter nearest the centre, so at least that one is in range.
        taru.transform.position = Fighting.OrderBy(t => Mathf.Abs(t.transform.position.x)).First().transform.position;
        // Records Life of every fighter within 1.5 of the barrel before the blast, keyed by the
        // fighter.
        var hp = Fighting.Where(t => Vector3.Distance(t.transform.position, taru.transform.position) < 1.5f).ToDictionary(t => t, Life);
        // Calls HitTaru(1) as many times as Tuyosa, so the barrel takes enough hits to blow up.
        for (int i = 0; i < taru.Tuyosa; i++) taru.HitTaru(1);
        Do("wait 0.1");
        Assert.Contains("[sound] SE_KAYAKU_BAKUHATU", Out.ToString());
        // Each recorded fighter must have fallen or lost life, as Life shows by mantissa times
        // power of ten.
        Assert.All(hp, t => Assert.True(t.Key.Teki_Status >= EN_TEKI_STATUS.DIE || Life(t.Key) < t.Value));
    }

    [Fact]
    public void HitsCostHeartsWithBlinkingUntilDeathEndsInGameOverResult()
    {
        RunManagerScript run = Battle();
        PlayerScript girl = Girl;
        Assert.Equal(3, Hearts);
        // Waits in 0.05 s steps, for at most 30 s, until the enemies' fire costs a heart.
        for (int i = 0; i < 600 && Hearts == 3; i++) Do("wait 0.05");
        Assert.True(girl.Muteki_Flg);
        Assert.Contains("[sound] SE_DAMAGE", Out.ToString());
        bool blinked = false;
        // FlagHideForce is sampled every 0.05 s for a second. Being set at any sample counts as a
        // blink, because a single read could land on a visible frame.
        for (int i = 0; i < 20; i++) { Do("wait 0.05"); blinked |= girl.SSRoot_Anime.FlagHideForce; }
        Assert.True(blinked);
        int hearts = 3;
        // The callback copies Hearts each half-second, so hearts holds the count seen just before
        // the result scene, which must be 0.
        Assert.Contains("UICanvas/GameOver: GAME OVER", UntilResult(40, () => hearts = Hearts));
        Assert.Equal(0, hearts);
        Assert.Contains("[sound] BGM_GAMEOVER", Out.ToString());
        Assert.Equal(EN_GAME_STATUS.GAMEOVER, run.GameStatus);
        // PlayCt 1 in the saved file shows that the play count was written to disk by the time the
        // result scene was reached.
        Assert.Contains("\"PlayCt\":1", File.ReadAllText(Path.Combine(Data, "GameData.json")));
    }

    [Fact]
    public void StagesAdvanceWithBossWarningsToAreaClearThatSavesChestsAndRequestsResult()
    {
        RunManagerScript run = Battle();
        // 8 more seconds of play with no interference reach wave 1, with five fighting.
        Do("wait 8");
        Assert.Equal(1, Area.WaveNo);
        Assert.Equal(5, Fighting.Length);
        // Ends every fighting one each half-second, for up to 120 s, so the whole area is cleared.
        string seen = UntilResult(120, () => { foreach (TekiScript t in Fighting) t.DamageUketa(1e6, 0); });
        string log = Out.ToString();
        // Splitting on the cue and subtracting one counts its occurrences; the area must sound
        // exactly three warnings.
        Assert.Equal(3, log.Split("[sound] SE_WARRNING").Length - 1);
        Assert.Contains("[sound] BGM_BOSS", log);
        Assert.Contains("UICanvas/Clear: CLEAR", seen);
        Assert.Equal(EN_GAME_STATUS.GAMECLEAR, run.GameStatus);
        // The score label uses thousands separators, the same format as "#,##0".
        Assert.Contains("UICanvas/ScoreLabel: " + Player.KonkaiPoint.ToString("#,##0"), seen);
        Assert.Equal((3, true), (Player.KonkaiClearStageNo, Player.AreaClearFlg));
        Assert.Contains(EN_ITEM_KIND.EN_ATK_UP1, Player.DropSkinData);
        string saved = File.ReadAllText(Path.Combine(Data, "GameData.json"));
        Assert.Contains("\"MaxPoint\":" + Player.KonkaiPoint, saved);
        Assert.Contains("\"ZenkaiSelectAreaNo\":1", saved);
        // The saved level of ATK_UP1 must equal the number of ATK_UP1 chest drops, since the save
        // started this test at level 0.
        Assert.Equal(Player.DropSkinData.Count(d => d == EN_ITEM_KIND.EN_ATK_UP1), Player.GameData.ItemLv[(int)EN_ITEM_KIND.EN_ATK_UP1]);
    }

    [Fact]
    public void EndlessAreaClearLoadsTheNextEndlessAreaThroughTheWhiteFadeWarningOnlyOnUnclearedStages()
    {
        // Area index 20 with StageClearNo 62 starts in the area whose object is MArea1Obj.
        RunManagerScript run = Battle(20, g => g.StageClearNo = 62);
        Assert.NotNull(Find("TekiView/MArea1Obj(Clone)"));
        // Ends every fighting one each half-second, for up to 40 s, until MArea2Obj is loaded.
        for (int i = 0; i < 80 && Find("TekiView/MArea2Obj(Clone)") == null; i++)
        {
            foreach (TekiScript t in Fighting) t.DamageUketa(1e6, 0);
            Do("wait 0.5");
        }
        Assert.NotNull(Find("TekiView/MArea2Obj(Clone)"));
        // After the switch, StageNo is 63 while LocalStageNo and MugenShuukai are both 0.
        Assert.Equal((63, 0, 0), (run.StageNo, run.LocalStageNo, run.MugenShuukai));
        // Exactly one output line may carry the warning cue over the whole run.
        Assert.Single(Out.ToString().Split('\n'), l => l.Contains("[sound] SE_WARRNING"));
        Do("wait 3.5");
        Assert.Equal(EN_GAME_STATUS.RUN, run.GameStatus);
        // After the white fade and 3.5 s the battle runs again, with the score carried over at
        // 5,355.
        Assert.Contains("UICanvas/ScoreLabel: 5,355", Screen);
    }

    [Fact]
    public void TheAreasBetweenThemBringEveryEnemyTypeMoveAndAttackAndEachRunsWithoutError()
    {
        // Enum values are boxed into one set. Equality on boxed enums compares the type as well as
        // the value, so equal numbers from different enums do not clash.
        var met = new HashSet<Enum>();
        var age = new Dictionary<TekiScript, int>();
        var errors = new StringWriter();
        TextWriter stderr = Console.Error;
        // Error output is captured so that any exception logged during the five areas can be
        // checked at the end. The finally block restores it even when an assertion fails.
        Console.SetError(errors);
        try
        {
            for (int area = 0; area < 5; area++)
            {
                RunManagerScript run = Battle(area);
                // Plays each area for up to 100 half-second steps, until LocalStageNo leaves 0,
                // topping up the girl's life by 5 each step.
                for (int i = 0; i < 100 && run.LocalStageNo == 0; i++)
                {
                    Girl.HpChange(5);
                    foreach (TekiScript t in Fighting)
                    {
                        BaseTekiScript b = Get<BaseTekiScript>(t, "BaseTekiSc");
                        // Collects each fighter's attack kinds, move pattern and type from its
                        // BaseTekiScript.
                        met.UnionWith(b.AtkData.Select(a => (Enum)a.AtkKind).Append(b.TekiMovePatarn).Append(b.TekiType));
                        t.TekiAtkCt = 0;
                        // age counts the steps on which each fighter was seen. On its seventh
                        // step, about three seconds, it is ended, which gives it time to move and
                        // fire first.
                        age[t] = age.GetValueOrDefault(t) + 1;
                        if (age[t] > 6) t.DamageUketa(1e6, 0);
                    }
                    Do("wait 0.5");
                }
                // Each of the five areas must reach its second stage within those steps.
                Assert.Equal(1, run.LocalStageNo);
            }
        }
        finally { Console.SetError(stderr); }
        Assert.DoesNotContain("Exception", errors.ToString());
        // Skip(1) leaves out the first EN_TEKI_ATK_KIND value, since GetValues lists values in
        // numeric order. Every remaining attack kind, every move and every type must have been
        // seen in one of the five areas.
        Assert.Empty(Enum.GetValues<EN_TEKI_ATK_KIND>().Skip(1).Cast<Enum>().Concat(Enum.GetValues<EN_TEKI_MOVE>().Cast<Enum>())
            .Concat(Enum.GetValues<EN_TEKI_TYPE>().Cast<Enum>()).Except(met));
    }

    [Fact]
    public void PauseButtonOrBackStopsTimeUnderTheOverlayAndATapResumes()
    {
        RunManagerScript run = Battle();
        Do("click PauseButton");
        // Pausing puts GameStatus in PAUSE and timeScale at 0.
        Assert.Equal((EN_GAME_STATUS.PAUSE, 0f), (run.GameStatus, Time.timeScale));
        Assert.Contains("DialogCanvas/PauseDialog(Clone)/PauseLabel: PAUSE", Screen);
        Vector3 teki = Fighting[0].transform.position;
        // With time stopped, a fighter's position must not change over 2 s.
        Do("wait 2");
        Assert.Equal(teki, Fighting[0].transform.position);
        // A click on the overlay resumes play and removes the overlay.
        Do("click PauseDialog(Clone)", "wait 0.1");
        Assert.Equal((EN_GAME_STATUS.RUN, 1f), (run.GameStatus, Time.timeScale));
        Assert.Null(Find("PauseDialog(Clone)"));
        // The back key pauses as well, and a second back after 0.1 s resumes.
        Do("back");
        Assert.Equal(EN_GAME_STATUS.PAUSE, run.GameStatus);
        Do("wait 0.1", "back", "wait 0.1");
        Assert.Equal(EN_GAME_STATUS.RUN, run.GameStatus);
        Assert.Null(Find("PauseDialog(Clone)"));
    }

    // ---- the rules the jobs rest on ----

    [Fact]
    public void ScoreShadowRepairsATamperedScoreAndCapsIt()
    {
        RunManagerScript run = Battle();
        // AddPoints keeps NowPoints together with the shadow ChNowPoints. After NowPoints is set
        // behind its back, the next AddPoints works from the shadow: 500 + 100 shows 600, and an
        // error line is logged.
        run.AddPoints(500);
        typeof(RunManagerScript).GetField("NowPoints", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(run, 999999UL);
        run.AddPoints(100);
        Assert.Equal("600", run.ScoreLabel.text);
        Assert.Contains("[error] ポイントが変だよ", Out.ToString());
        // SetPoints(ulong.MaxValue) stores MaxValue − 5. The shadow is checked as that value plus
        // 101 with wraparound, which comes to 95.
        run.SetPoints(ulong.MaxValue);
        Assert.Equal(ulong.MaxValue - 5, Get<ulong>(run, "NowPoints"));
        Assert.Equal(unchecked(ulong.MaxValue - 5 + 101), Get<ulong>(run, "ChNowPoints"));
    }

    [Fact]
    public void SeikikaNormalisesAndDamageCountsByTheExponentGap()
    {
        // Seikika moves the mantissa into 1 to 10 and adjusts the exponent. For example, 12345
        // with exponent 0 becomes 1.2345e4, and 0.5 with exponent 2 becomes 5e1. At exponent 0 a
        // mantissa of 0.5 is left as it is rather than going negative, and 7e3 is unchanged.
        RunManagerScript run = Battle();
        (double num, int kei)[] cases = { (12345, 0), (0.5, 2), (0.5, 0), (7, 3) };
        (double, int)[] want = { (1.2345, 4), (5, 1), (0.5, 0), (7, 3) };
        for (int i = 0; i < cases.Length; i++)
        {
            run.Seikika(ref cases[i].num, ref cases[i].kei);
            Assert.Equal(want[i].Item1, cases[i].num, 9);
            Assert.Equal(want[i].Item2, cases[i].kei);
        }
        // Each case sets Hp and HpKeisuu directly, then applies damage given as mantissa and
        // exponent. For example, 3e1 − 10 gives 2e1, and 3e3 − 50 gives 2.95e3. At 3e5 a hit of
        // 10, five exponents below, changes nothing. 1.5e1 − 10 is normalised to 5e0, and 1e5
        // against 3e1 leaves 0 at exponent 0.
        TekiScript teki = Fighting[0];
        (double hp, int kei, double dmg, int dkei, double hpAfter, int keiAfter)[] hits =
        {
            (3, 1, 10, 0, 2, 1), (3, 3, 50, 0, 2.95, 3), (3, 5, 10, 0, 3, 5), (1.5, 1, 10, 0, 5, 0), (3, 1, 1, 5, 0, 0),
        };
        foreach (var h in hits)
        {
            typeof(TekiScript).GetField("Hp", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(teki, h.hp);
            typeof(TekiScript).GetField("HpKeisuu", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(teki, h.kei);
            // Status is put back to IDLE for every case, so each hit lands on a living one
            // whatever the previous case left.
            teki.Teki_Status = EN_TEKI_STATUS.IDLE;
            teki.DamageUketa(h.dmg, h.dkei);
            Assert.Equal(h.hpAfter, Get<double>(teki, "Hp"), 6);
            Assert.Equal(h.keiAfter, Get<int>(teki, "HpKeisuu"));
        }
    }

    [Fact]
    public void ChestDropsAreFixedOnFirstClearsOfStages2_5_11ThenRolledWithMaxedItemsAsTickets()
    {
        // ATK_UP1, ATKNUM_UP1, HP_UP1 and TAKARA_UP3 are saved at level 5 before the battle
        // starts.
        RunManagerScript run = Battle(0, g =>
        {
            foreach (EN_ITEM_KIND k in new[] { EN_ITEM_KIND.EN_ATK_UP1, EN_ITEM_KIND.EN_ATKNUM_UP1, EN_ITEM_KIND.EN_HP_UP1 }) g.ItemLv[(int)k] = 5;
            g.ItemLv[(int)EN_ITEM_KIND.EN_TAKARA_UP3] = 5;
        });
        // The array is taken before any drop. The assertion below reads this same reference, so it
        // sees what later CheckTakaraDrop calls wrote into it.
        EN_ITEM_KIND[] drops = Get<EN_ITEM_KIND[]>(run, "DropSkin");
        // First clears of stages 2, 5 and 11 give ATK_UP1, then KAKUSAN_LV1, then BIG_LV1, in the
        // array's first three slots.
        foreach (int stage in new[] { 2, 5, 11 })
        {
            run.StageNo = stage;
            run.CheckTakaraDrop(Vector3.zero);
        }
        // With StageClearNo 20, stage 2 is no longer a first clear, so this drop is rolled; the
        // fourth slot must be a ticket.
        Player.GameData.StageClearNo = 20;
        run.StageNo = 2;
        run.CheckTakaraDrop(Vector3.zero);
        Assert.Equal(new[] { EN_ITEM_KIND.EN_ATK_UP1, EN_ITEM_KIND.EN_ANIMA_KAKUSAN_LV1, EN_ITEM_KIND.EN_ANIMA_BIG_LV1, EN_ITEM_KIND.EN_TICKET }, drops.Take(4));
        run.StageNo = 5;
        // Stage 5 counts as a first clear again here, but KAKUSAN_LV1 is already owned. An error
        // line is logged, and TakaraCt reads 4 afterwards.
        Player.GameData.StageClearNo = 5;
        Player.GameData.ItemLv[(int)EN_ITEM_KIND.EN_ANIMA_KAKUSAN_LV1] = 1;
        run.CheckTakaraDrop(Vector3.zero);
        Assert.Equal(4, run.TakaraCt);
        Assert.Contains("[error] 通常ではあってはいけない。KAKUSAN_LV1 持ってるよ", Out.ToString());
        run.StageNo = 2;
        // Two more rolled drops at stage 2 take TakaraCt only to 5.
        run.CheckTakaraDrop(Vector3.zero);
        run.CheckTakaraDrop(Vector3.zero);
        Assert.Equal(5, run.TakaraCt);
    }

    [Fact]
    public void TheOldWaveSwitchedOffIsTheCurrentStages()
    {
        RunManagerScript run = Battle();
        // live is wave 0 of stage 0, and old is wave 0 of stage 1.
        GameObject live = Area.StageDatas[0].WaveObj[0], old = Area.StageDatas[1].WaveObj[0];
        run.LocalStageNo = Area.WaveNo = 1;
        // With LocalStageNo and WaveNo both 1, NotActiveOldWaveObj leaves stage 0's wave active
        // and puts stage 1's wave at local x 30.
        Area.NotActiveOldWaveObj();
        Assert.True(live.activeSelf);
        Assert.Equal(new Vector3(30, 0, 0), old.transform.localPosition);
    }

    [Fact]
    public void InvulnerableBlinkEndsWithTheGirlVisible()
    {
        Battle();
        PlayerScript girl = Girl;
        // The invulnerability after a hit still holds at 0.98 s and has ended by 1.08 s.
        girl.HpChange(-1);
        Do("wait 0.98");
        Assert.True(girl.Muteki_Flg);
        Do("wait 0.1");
        Assert.False(girl.Muteki_Flg);
        // FlagHideForce must be clear when it ends, so the blink never leaves the girl hidden.
        Assert.False(girl.SSRoot_Anime.FlagHideForce);
    }

    [Fact]
    public void EndlessLapsScaleEnemyHpExpAndPoints()
    {
        RunManagerScript run = Battle(20, g => g.StageClearNo = 60);
        // Row 5 of ExShuukaiData supplies the multipliers that the assertions compare against.
        Entity_ShuukaiData.Param row = Player.ExShuukaiData.param[5];
        // Scaled sets the lap and stage, then lets req scale 10 in place. The one-element array
        // lets a lambda pass its element by ref, and Scaled reads the changed value back.
        double Scaled(int lap, int stage, Action<RunManagerScript, double[]> req)
        {
            run.MugenShuukai = lap;
            run.StageNo = stage;
            double[] v = { 10 };
            req(run, v);
            return v[0];
        }
        // Lap 0 at stage 65 uses TekiHpBai[0], and lap 1 at stage 125 uses TekiHpBai[1].
        Assert.Equal(10 * row.TekiHpBai[0], Scaled(0, 65, (r, v) => r.ReqMugenMaxHp(ref v[0])), 9);
        Assert.Equal(10 * row.TekiHpBai[1], Scaled(1, 125, (r, v) => r.ReqMugenMaxHp(ref v[0])), 9);
        // At lap 3, stage 245, life uses TekiHpBai[2] times an extra 2.5, while experience uses
        // TekiExpBai[2] without it.
        Assert.Equal(10 * row.TekiHpBai[2] * 2.5, Scaled(3, 245, (r, v) => r.ReqMugenMaxHp(ref v[0])), 9);
        Assert.Equal(10 * row.TekiExpBai[2], Scaled(3, 245, (r, v) => r.ReqMugenExp(ref v[0])), 9);
        Assert.Equal(10 * row.TekiPointBai[1], Scaled(1, 125, (r, v) => r.ReqMugenPoint(ref v[0])), 9);
    }
}
