/*
 * Fills the tutorial and story text data when Unity calls Start. It sets up eleven tutorial
 * captions with eleven matching sprite names, two small integer tables for tutorial stages,
 * sixty-one chapter titles, and six two-dimensional story tables. MakeTextTable builds the story
 * tables: it turns each chapter's jagged list of lines into a fixed-width row padded with empty
 * strings, so every table is 100 columns wide however many lines a chapter has. The first five
 * tables hold ten chapters each (0 to 49) and the sixth holds eleven (50 to 60), giving exactly
 * one row per title. Code in this file only assigns the fields and never reads them back.
 */
using UnityEngine;

public partial class GTextDataScript : SingletonMonoBehaviour<GTextDataScript> {
    /// <summary>
    /// Unity calls Start once per component, before its first Update, and for objects present when
    /// the scene loads only after every Awake has run. Code that reads these fields from an Awake
    /// therefore runs before they are set. Unity finds Start by name, so being private does not
    /// stop the call. Every field below gets a freshly created array instead of being filled in
    /// place, so the assignments depend on no earlier contents.
    /// </summary>
    private void Start() {
        // Eleven tutorial captions, indexes 0 to 10. Each begins with a heading in angle brackets,
        // then body text broken with \n, with key phrases wrapped in a red color rich-text tag.
        // Each opening color tag needs its matching closing tag, or the red runs on to the end of
        // the caption; in several captions a tag stays open across a line break. TutoSpriteName
        // also holds eleven entries in the same order, so any index from 0 to 10 is in range for
        // both arrays. Adding to one array without the other breaks that pairing.
        TutoSetumeiString = new string[] {
            "< 跳跃 >\n前行时<color=#f00000>点击</color>画面，\n少女将会<color=#f00000>向另一侧墙壁跳跃</color>。",
            "< 攻击 >\n跳跃时<color=#f00000>点击将会发动攻击，\n长按将会连续攻击</color>。\n攻击时将会原地<color=#f00000>滞空</color>。",
            "< 子弹用尽 >\n每次跳跃能发动的攻击次数有限。\n<color=#f00000>子弹用尽就会无法滞空，\n</color>敬请注意。",
            "< 力量提升 >\n拾取到<color=#f00000>力量提升宝玉</color>，\n<color=#f00000>在该场战斗中</color>子弹将会得到强化。",
            "< EXP宝玉>\n拾取到<color=#f00000>EXP宝玉</color>，\n<color=#f00000>少女的经验值</color>将会增加。\n打倒敌人同样可以增加经验值。",
            "< 猫罐头 >\n拾取到<color=#f00000>猫罐头</color>，\n<color=#f00000>喵巴尔的经验值</color>将会增加。",
            "< 木桶炸弹 >\n破坏掉<color=#f00000>木桶炸弹</color>，\n能够给<color=#f00000>大范围的敌人造成巨大伤害</color>。",
            "< 切换攻击 >\n如果持有攻击用的道具，\n通过<color=#f00000>滑动或点击箭头</color>，\n能够切换少女的攻击类型。",
            "< 扩散弹 >\n通过切换攻击，选择<color=#f00000>扩散弹</color>，\n少女的攻击弹\n将会变为<color=#f00000>扩散弹</color>。",
            "< 大型弹 >\n通过切换攻击，选择<color=#f00000>大型弹</color>，\n少女的攻击弹\n将会变为<color=#f00000>大型弹</color>。",
            "< 力量碎片 >\n通过收取礼物、开启宝箱<color=#f00000>\r\n获取的力量碎片</color>，\r\n能够购买或强化道具。" 
        };

        // Sprite names carry a one-based suffix against a zero-based index: entry 0 is tutorial_1
        // and entry 10 is tutorial_11, so the name at index i always ends in i + 1. These are
        // plain strings. Whether a sprite with that name exists is only checked wherever the name
        // is used to load one, so a typo here compiles and shows up only at load time.
        TutoSpriteName = new string[] {
            "tutorial_1", "tutorial_2", "tutorial_3", "tutorial_4",
            "tutorial_5", "tutorial_6", "tutorial_7", "tutorial_8", "tutorial_9", "tutorial_10", "tutorial_11"
        };

        // Seven entries, one for each row of TutoStoryNo and in the same order, labelled as
        // tutorials 1 to 6 by the trailing comments, plus a final -1. The non-negative values rise
        // strictly (0, 1, 2, 4, 6, 12) and skip numbers, so an entry's position here is not the
        // same as its value. The last entry is -1, at the same position as the seventh row of
        // TutoStoryNo, which is -1 throughout.
        TutoStoryStageNo = new int[] {
            0,  // 教程１
            1,  // 教程２
            2,  // 教程３
            4,  // 教程４
            6,  // 教程５
            12, // 教程６
            -1
        };

        // A 7 by 3 table that lines up row for row with TutoStoryStageNo. Each row lists its
        // numbers first and fills the remaining slots with -1, so a row holds one or two real
        // values. Row 0 is {0, 1}, row 3 is {6} alone, and row 6 has none. Across rows 0 to 5 the
        // numbers 0 through 9 each appear exactly once, in ascending order. C# requires the
        // declared size [7, 3] to match the initializer exactly, so adding a row or a column means
        // changing the dimensions too, or the code does not compile.
        TutoStoryNo = new int[7, 3] {
            { 0,  1, -1 }, // 教程１
            { 2,  3, -1 }, // 教程２
            { 4,  5, -1 }, // 教程３
            { 6, -1, -1 }, // 教程４
            { 7,  8, -1 }, // 教程５
            { 9, -1, -1 }, // 教程６
            {-1, -1, -1 }  // 教程７
        };

        // Sixty-one chapter titles, indexes 0 to 60. Each starts with the chapter number in
        // full-width digits followed by 话, and single-digit numbers are preceded by an ideographic
        // space so they line up with two-digit ones. Title n matches the story row commented n.
        // Chapters 0 to 49 sit in the table at n / 10 (Story_Text, then Story_Text2 to
        // Story_Text5), row n % 10, so chapter 37 is Story_Text4 row 7. Chapters 50 to 60 all sit
        // in Story_Text6 at row n - 50, so chapter 60 is Story_Text6 row 10, the only row index
        // above 9 in any table.
        StoryTitle = new string[] {
            "　０话   跟我来。",
            "　１话   这个小不点搞什么？",
            "　２话   喂食贿赂成功。",
            "　３话   这是什么东西？",
            "　４话   与喵先生的相遇。",
            "　５话   无论看多少次都不会腻。",
            "　６话   最后的抵抗。",
            "　７话   原来是这么回事……",
            "　８话   藏起来吧。",
            "　９话   获得了能力。",
            "１０话   天真。",
            "１１话   是个不错的称呼吧？",
            "１２话   到底有多巨大？",
            "１３话   相当令人头疼。",
            "１４话   关系恶劣。",
            "１５话   两位的弱点。",
            "１６话   关系真好。",
            "１７话   工伤保险和黑心企业。",
            "１８话   明显是演出来的。",
            "１９话   思考事情。",
            "２０话   有报告。",
            "２１话   对不起，团长。",
            "２２话   为了变强。",
            "２３话   喵先生是好人？",
            "２４话   我的不足之处是？",
            "２５话   这是贿赂。",
            "２６话   正经意见。",
            "２７话   这就是结界门……",
            "２８话   再战。",
            "２９话   各自战斗。",
            "３０话   是大猩猩吗？",
            "３１话   熟悉的山丘。",
            "３２话   没有自信。",
            "３３话   真是不坦率。",
            "３４话   他们非常不安。",
            "３５话   急于再战。",
            "３６话   最后的慈悲。",
            "３７话   界贼团的目的是……",
            "３８话   极为不安。",
            "３９话   赌赌看吗？",
            "４０话   为了获得认可。",
            "４１话   有趣的家伙。",
            "４２话   纯种笨蛋。",
            "４３话   恶作剧吗？",
            "４４话   这次是认真的。",
            "４５话   失败了。",
            "４６话   总是吵吵闹闹。",
            "４７话   受到影响。",
            "４８话   唱黑脸的喵先生。",
            "４９话   怒火中烧。",
            "５０话   不会怎么样。",
            "５１话   没有退路。",
            "５２话   保护大家。",
            "５３话   争夺猫罐头。",
            "５４话   最终BOSS登场。",
            "５５话   合二为一。",
            "５６话   有责任解救。",
            "５７话   离别。",
            "５８话   哭泣还是战斗。",
            "５９话   从一开始就全力以赴。",
            "６０话   尾声"
        };

        // Chapters 0 to 9, one string array per chapter in order, each becoming one row of a 10 by
        // 100 table. Each entry is one line of text. Entries that start with a size, line-height,
        // color and bold block carry a speaker header, then two newlines and the speech in corner
        // brackets; entries without that block are narration or sound effects. Each speaker name
        // keeps one header color in all six tables, and lines spoken jointly nest one color per
        // name with a white separator dot. Chapter 3 has 24 entries: indexes 0 to 11 are story,
        // and 12 to 23 are prompts guiding the player through item and upgrade buttons.
        Story_Text = MakeTextTable(100,
            new string[] { // ０
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「你可别得意，下等生物！本喵的部下们很快就会源源不断地从结界之门降临。到时候就是你们这些下等生物的末日了！喵哈哈哈！！」",
                "我开始明白了。刚刚现身的这位来自那座巨大高塔嘴巴恶毒的喵先生，似乎是个坏人。",
                "而且他的其他同伴们也很快就要来袭击这个世界了……真是令人困扰啊。",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「那个……」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「干嘛？想求本喵饶命？」",
                "如果喵先生以本来面目如此询问，那我也只能开口求饶了。可是眼前的喵先生如此可爱，即使口出狂言，也只会令我觉得……怎么说呢……有点滑稽。",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「如果这个世界就此毁灭，你现在紧紧握住的“那个”也会消失哦～」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「呃……“这东西”确实有无法抵抗的魅力……要是消失了实在……」",
                "他似乎相当纠结。",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「跟我来一下。」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「喂！你快放开本喵的前爪！！」",
                "就这样，我牵着喵先生的手，开始攀登那座高塔。"
            },
            new string[] { // １
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「住手！你们快住手啊！！难道认不出本喵吗？」",
                "喵先生说「只要是本喵的部下，肯定立刻就能发现本喵。喵哈哈哈！！」……",
                "<size=28><line-height=15><color=#FFFFFF><b>　团员\n\n</b></color></line-height></size>「这个小不点搞什么啊？我们怎么可能认识你这种下等生物！」",
                "然而，他的部下不光没有认出他，甚至还称呼他为下等生物。",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「谁、谁是下等生物啊！！！」",
                "啪！！！",
                "<size=28><line-height=15><color=#FFFFFF><b>　团员\n\n</b></color></line-height></size>「呜啊啊啊啊！！」",
                "喵先生亲手打倒了自己的部下，这下他彻底变成我的共犯。",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「啊啊！！本喵的部下啊啊！！！你！！都怪你！！！」",
                "喵先生似乎想说都怪我不好，一副怒火中烧的样子朝我飞扑过来。",
                "来是来了……可是现在的喵先生一点都不可怕。我紧紧抱住喵先生，然后……",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「哇啊啊啊啊！！你！！别摸本喵的头！！！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「哎呀哎呀，你那样凶巴巴的，难得的可爱脸孔会不见哦。」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「你、你说本喵……可爱……？竟然说本喵这恶名昭著的可怕脸孔……可爱……？」",
                "我温柔地抚摸着浑身脱力颤抖个不停的喵先生。"
            },
            new string[] { // ２
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「喂，下等生物！你给本喵差不多一点！虽然不知道你在打什么主意！不过就算做这种事也没用！赶快把本喵的力量还回来！」",
                "喵先生还是老样子，凶巴巴地大吼大叫。",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「好啦好啦，这个给你，别不高兴了。」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「嗯？这是什么？」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「猫罐头。很好吃哦～」",
                "喵先生一脸诧异，不过还是对猫罐头兴致勃勃的样子。",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「是食物吗？啧！你刚刚说这玩意叫什么？」",
                "喵先生边说边凑近猫罐头，那副样子怎么看都是只猫。然后……他尝了一口。",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「……」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「……怎么样？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「……」",
                "喵先生吃下一口猫罐头立刻陷入了沉默，莫非不合他的胃口吗？",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「……喵先生？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「……你！！这是什么！！本喵第一次吃到如此美味的食物！！」",
                "白担心一场，那个猫罐头肯定相当好吃啊，毕竟是相当昂贵的“特别宠物白金晚膳”嘛。",
                "不管怎么说，“喂食贿赂”算是成功了。任务圆满完成。"
            },
            new string[] { // ３
                "<size=28><line-height=15><color=#FFFFFF><b>　团员\n\n</b></color></line-height></size>「呜啊啊啊啊！！」",
                "呼……真是纠缠不休。哎呀！刚刚那家伙好像掉落了什么东西。",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「这是……什么东西啊？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「什么……你！！那是……」",
                "喵先生情绪明显有些激动，想必是很重要的东西吧。",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「喵先生知道这是什么？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「呃、呃……那种垃圾，本喵从没见过……」",
                "喵先生，你的眼神在游移哦。想隐瞒事情，你还欠火候呢。虽然心里这么想，但我毕竟是大人，并没有说出口。",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「总、总之，这东西搞不好是危险物品呢，还是先由本喵负责保管吧。」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「不不不，难得敌人掉落东西，还是我拿着吧。」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「呃……你！那可是……」",
                "我不理会举止可疑的喵先生，亲自捡起那东西。不可思议的是，我立刻感觉到微微涌起一股力量。",
                "教程\n\n在战斗中获得了道具。\n现在就来确认一下获得的道具吧。",
                "请点击「道具」按钮。",
                "请点击☆１标签。",
                "使用获得的道具「力量碎片」能够进行强化。",
                "这次特别把「力量碎片」送给你。",
                "请点击「强化」按钮。",
                "可以强化道具了。\n通过强化能够使战斗向更加有利的方向发展。",
                "道具可以从怪物身上获得，此外也可以使用积攒的力量碎片交换。",
                "请点击勇猛药水Lv.1的「交换」按钮。",
                "力量碎片可以交换或强化道具，还可以强化角色。",
                "<color=#ff4848>只要携带道具即可发动技能</color>。",
                "已做好下次战斗的准备。\n点击返回按钮\n开始战斗吧。"
            },
            new string[] { // ４
                "一切都是从我与来自高塔的喵先生相遇开始的。",
                "做饭、打扫、农牧工作……在其他人辛劳工作的时候，我却在山丘上跟小猫咪玩耍。",
                "不不，其实我也有正经工作的，那一天只是偶然……没错，只是偶然无心工作而已。",
                "总之，就是在那样的一天，天空中突然落下巨大的“某种东西”。",
                "悄无声息降落地面的“那东西”上不见顶，巨大的管状壁面延伸到不知何处，看起来仿佛是座巨大到不合常理的高塔。",
                "塔的侧面有很多巨大的洞，每隔一段时间，就会有身高大约５米的怪物从洞口向外窥视。",
                "怪物动作闲适地环视四周，似乎发现了稍微有些距离的我。",
                "我能听到怪物渐渐靠近的脚步声，却震惊得无法移动脚步。",
                "当我终于回过神来，脚边的小猫咪正要丢下失魂落魄的我跑向某处。",
                "真是个薄情的孩子。明明每天都陪你玩耍……啊，那天也只是偶然无心工作而已哦。"
            },
            new string[] { // ５
                "我正在心里埋怨着小猫咪，巨大的怪物已经站定在我眼前。那明显不是这个世界的生物，在我们四目相对的瞬间，我已经做好会死掉的心理准备。",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「喵哈哈哈！！！就是这个！！下等生物浑身颤抖的样子！无论看多少次都不会腻啊！」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「好啦，本喵不会杀死你的。只不过要收下你的力量。虽然本喵也不知道在那之后你还能不能活下去！！喵哈哈哈哈！！！」",
                "怪物边说边从怀中取什么东西。"
            },
            new string[] { // ６
                "怪物从怀里掏东西的时候，我突然意识到右手握着一根木天蓼。勇敢的我毫不犹豫地将手中的木天蓼丢向怪物。",
                "啪！！",
                "这是最后的抵抗。我实在不觉得那种东西能对巨大的怪物造成什么伤害，可是总不能毫无抵抗就老老实实等死吧。",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「啧！你！！！」",
                "那时候怪物的脸孔已经有些……扭曲了。巨大的肉球朝着我眼看就要哭出来的脸孔袭来。啊啊，死定了。",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「你以为这种小木棒能给本喵造成什么……嗯？」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「……咦……？」",
                "我紧闭双眼等待着那个时刻，可是却始终没有等到。我战战兢兢地抬起头，怪物早已不再看我，不知为何，他的视线似乎完全被我刚刚丢过去的木天蓼吸引了。"
            },
            new string[] { // ７
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「这是什么啊！呜哇！受不了啦！！」",
                "怪物深深沉迷于木天蓼。他仿佛早已忘记我的存在，只顾着抱住木天蓼在草原上滚来滚去。",
                "木天蓼、肉球……怎么回事，这个组合令我感到颇为相配。",
                "肉球软软的，摸起来肯定很舒服。不不，那恐怕不是重点。仔细看看，怪物的头上长着两只尖尖的耳朵，嘴边有几根向左右延伸的胡子。",
                "原来是这么回事啊……",
                "过于惊恐和混乱的我此时此刻才终于察觉到，这怪物是猫科动物。而且这位巨大的喵先生浑身破绽，多得不能再多，简直可以说是毫无防备。",
                "趁现在逃跑肯定是个不错的选择，可我还是双腿发软。"
            },
            new string[] { // ８
                "就在巨大喵先生沉迷于木天蓼的时候……我突然注意到脚边掉落着宝石般的东西。",
                "这不是我的东西，多半是巨大喵先生刚刚从怀里掏出来的吧。我记得他好像说过要收下我的力量。莫非这块宝石拥有那种奇特的力量？",
                "只要失去这东西，说不定巨大喵先生就会放弃夺取我的力量回去呢。说到底，夺取我这点微末力量又有什么用？",
                "我妄想着能逃出生天的美事，决定姑且先将宝石藏起来。我战战兢兢地伸出手，就在接触到宝石的瞬间……",
                "呀啊啊啊啊啊啊啊！！！！",
                "宝石突然散发光芒，发出巨大的响声。仔细看看，巨大喵先生被光芒包围，正满脸焦急地大叫着，可是巨大的响声淹没了喊叫声，我无法听清楚他在说什么。",
                "宝石的光芒越发耀眼，声音也越发巨大，我不由得紧闭双眼、堵住耳朵。"
            },
            new string[] { // ９
                "巨响和光芒总算消失，我缓缓睁开眼睛。也许是受到那耀眼光芒的影响，我竟然什么都看不到。",
                "当双眼终于适应过来，我发现眼前站着一只小猫咪。那只小猫咪似乎想跟我说些什么，可是受到巨响的影响，我仍然听不到任何声音。",
                "刚刚那高分贝的声音和高亮度的光芒，令我感到头晕。小猫咪突然飞扑向处于这种混乱状态的我身上。我反射性地伸出左手，想要逃离小猫咪……",
                "咚！！！！",
                "小猫咪摔落在地上，掀起无数尘埃。没错，确实是无数尘埃。这个瞬间我发现到，我夺取了那位巨大喵先生的力量，失去力量的巨大怪物变成了小猫咪的大小。",
                "我就这样获得了“夺取他人力量”这种不可思议的能力。"
            }
        );

        // Chapters 10 to 19, giving another 10 by 100 table built the same way, with row k of this
        // table holding chapter 10 + k. Row lengths vary widely: chapter 17 is the longest here
        // with 21 entries, leaving columns 21 to 99 as empty strings, while chapter 15 has 8.
        // Because every call passes the same width of 100, a longer chapter never changes the
        // table's shape. It only moves the point where a row's text ends and the empty padding
        // begins.
        Story_Text2 = MakeTextTable(100,
            new string[] { // １０
                "在回想一切的开端期间，我和喵先生已经爬到相当高的位置。",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「喂，下等生物！你给本喵差不多一点！虽然不知道你在打什么主意！不过无论你做什么都没用！赶快把本喵的力量还回来！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「那可不行。毕竟我得去说服塔顶的人。」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「说服？喵哈哈哈！！本喵还以为你在打什么主意呢。像你这种下等生物还想去说服？喵哈哈哈哈！！！」",
                "喵先生狂笑不止。说得也是，我也知道确实有些鲁莽。不过虽然交往时间短暂，我却觉得能明白这位喵先生的想法。",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「可是，你真的觉得没关系吗？如果世界就此灭亡，你最喜欢的木天蓼和猫罐头可就都没有咯～」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「呃……」",
                "果然，虽然是异世界的怪物，到底是猫科动物。他根本无法抵抗这种诱惑。我决定……再加一些筹码。",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「这个世界还有很多很棒的东西哦。如果你愿意帮我，说不定就不用失去那些咯～」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「本喵对那些东西……呃，可是实在很有诱惑力……！真没办法……本喵就帮帮你吧！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「真的吗？谢谢你！」",
                "天真。你实在太天真了，喵先生。",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「你别会错意！本喵可不是为了你！本喵是为了猫罐头和木天蓼！」",
                "好好好，对我来说，这座塔是未知的世界。只要能得到喵先生的协助，管他为了什么。"
            },
            new string[] { // １１
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「我说，喵先生……」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「谁是喵先生啊！！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「那怎么称呼你？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「给本喵听好了！本喵是贝诺姆界贼团的干部喵巴尔·拉托特普·加乌巴大人！！」",
                "挺起胸膛报上姓名的喵先生颇为自豪的样子，可是……",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「太长了。那么拗口的名字我根本记不住。还是叫你喵先生吧。」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「谁是喵先生啊！！！还有，不准说本喵的名字拗口！！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「好的好的，喵先生。」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「都说不准叫喵先生了！！」",
                "虽然完全无法达成共识，我却开始觉得喵先生这个名字有点可爱。"
            },
            new string[] { // １２
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「我说，喵先生……」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「住口！都说不准叫喵先生了！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「到底什么时候能爬到塔顶？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「好好听别人说话啊！爬到塔顶还需要很久呢。而且，就算爬到塔顶，贝诺姆团长会不会听本喵的话也不好说……」",
                "喵先生虽然抱怨个不停，还是会乖乖回答我的问题。我开始觉得，喵先生并不像想象中那么坏。",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「团长先生？也就是喵先生你们的领导咯？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「嗯，贝诺姆界贼团的团长——贝诺姆·托尔福·巴利斯。即使本喵是干部，也无法违抗他。」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「那位团长先生那么恐怖吗？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「也有这方面的原因，不过最重要的是，团长的实力强到爆炸。像你这种下等生物，就好像身上的跳蚤一样，随随便便就能弄死！」",
                "呃……我不由得想象了一下。团长先生……到底有多巨大啊？",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「可是只要能说服团长先生，怪物就不会袭击这个世界了吧？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「这个嘛，只好由本喵来想办法说服他了。跟团长交涉的事情就交给本喵吧！你先集中精神爬上塔顶！」",
                "喵先生突然变得相当可靠呢。"
            },
            new string[] { // １３
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「嗯？这种感觉是……」",
                "不知为何喵先生突然露出严肃的表情。",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「怎么了吗？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「啧……突然感觉到跟本喵同级的干部气息。那些家伙已经跑到这种地方来了吗？」",
                "怎么会这样！\n不过喵先生也有大意的时候，那其他干部说不定也会……",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「你刚刚腹诽本喵了吧！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「啊！不不不，没那回事～」",
                "喵先生意外地敏锐呢。\n话说回来，干部吗……也许确实是很大的危机呢。",
                "既然跟喵先生同级，想必体型也跟那个恐怖的巨大喵先生差不多吧。\n而且刚刚喵先生说的是“那些家伙”……也就是说，敌人不止一个？",
                "那可真令人头疼。"
            },
            new string[] { // １４
                "喵先生从刚刚开始就很不高兴的样子。",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「真没想到偏偏是那些家伙来了……」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「也就是说，他们比喵先生厉害吗？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「怎么可能！战斗方面绝对是本喵更强！本喵怎么可能输给那些家伙！」",
                "虽然不知道喵先生认真起来到底有多厉害，但我还是稍微松了口气。",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「能不能说服他们呢？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「恐怕没戏。本喵超级讨厌他们！要是被他们知道本喵变成这副样子，会被他们笑死的！」",
                "重点就是喵先生和他们关系相当恶劣吧。",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「无论靠说服还是战斗，都要多了解下那些干部比较好吧。喵先生可以把你所知道的告诉我吗？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「啧……话说在前面，那些家伙可不是能好好商量的。」"
            },
            new string[] { // １５
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「一个是旁恩·戈尔·格罗斯。这家伙特别喜欢谄媚团长，本喵看不顺眼。他总是看团长脸色行事。」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「旁恩先生……怎么说呢……名字竟然还挺可爱的。」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「另一个是达尔·阿萨特·普尔。这家伙成天抱怨，是个懒汉。他老是跟同伴旁恩抱怨团长。」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「达尔先生吗……那他们两位有什么弱点呢……」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「旁恩的弱点就是团长！忠心可以说是强有力的武器，也同样是弱点。对任何团员来说，团长的命令都是绝对的，对他来说就更加夸张，如果团长要他去死，他大概真的会去死。」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「弱点是团长先生？唔……那达尔先生呢？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「至于达尔嘛，他做什么事情都没有干劲，除了赌博。」",
                "忠心和赌博……也不能说不算是弱点……不过到底要如何利用呢……"
            },
            new string[] { // １６
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「好无聊～」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「什么？」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「好无聊啊～」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「到底什么无聊？」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「稍微用用脑子啊，旁老兄。为什么要我们做这种下等工作啊？」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「什么下等！这可是贝诺姆团长分配的工作！还有，别叫我旁老兄！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「你总是这样呢，旁老弟。无论什么事情都对团长俯首帖耳。」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「什么叫俯首帖耳！我是尊敬团长！还有，也别叫我旁老弟！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「尊敬？哇哈哈哈！！如果团长大人真的优秀到值得尊敬，至少应该给点带薪假期吧！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「什么带薪假期……达尔，比起休假，我更想给团长帮忙！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「你简直是社畜啊……」"
            },
            new string[] { // １７
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「还有啊……」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「又怎么了？」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「有人爬到这里了吧？要是我们跟那家伙战斗受了伤会怎样？」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「会怎样……达尔，你该不会是在……害怕吧？」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「谁在害怕啊！我才不是在说那个！我只是在说有没有工伤保险！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「工伤保险？」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「对啊，就是工伤保险！工作中受伤能不能拿到保险金的意思！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「我说达尔啊……你怎么会在意那种无聊的事情？」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「怎么就无聊了！没有工伤保险岂不是黑心企业？」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「你别跟我说啊！」",
                "工伤保险、企业……他们在聊什么啊。根据喵先生所说，他们应该就是那两位干部吧……",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「那个事事嫌烦的野兽就是达尔，那个认真严肃的熊猫则是旁恩。达尔那家伙说的什么工伤保险虽然很蠢，不过界贼团确实很黑心就是了……」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「喵先生，你也不容易啊……」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「吵死了！！要你关心！别摸本喵！！」",
                "啊啊！喵先生，你发出那么大声音，“藏起来等他们走开”的计划可就……",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「啊～啊，目标出现了……」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「嗯，发出那么大声音，轻轻松松就找到了。这下肯定能得到团长的夸奖吧？」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「我才不想要夸奖！混过时间就回去的计划全泡汤了！啊～真是麻烦死了！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「你老是想着偷懒，团长又会给你减薪哦。」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「啧！再减薪连柏青哥都没法玩了……虽然麻烦，也只能干了！」",
                "2头巨大的怪物笔直袭来，这种状况我实在搞不定。"
            },
            new string[] { // １８
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「好疼！！那家伙怎么回事！不是简单货色啊！？」",
                "我不顾一切发出的攻击，令达尔先生异常疼痛的样子……不过那明显是演出来的。",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「哎呀哎呀，没什么大不了的吧。」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「呜哇，糟糕！这可是重伤！我要领工伤保险！保险！好了，旁老弟，我们赶快回去吧！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「不不不！这样就撤退，搞不好会惹团长发怒的。为了团长，哪怕只有我一个人也要战斗到最后！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「你真是死脑筋～每次都像这样意思一下，回去领工伤保险，不是能赚很多钱吗？现在就打倒他们多浪费啊！赶快回去找团长领保险啦！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「达尔，你从刚刚开始就一直在嚷嚷工伤保险……」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「你们给我记住！下次遇到绝对要把你们打得七零八落！哈哈哈哈！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「等等！别拉我啊！喂！我还能战斗！」",
                "不知为何，２位干部丢下一句老掉牙的台词就匆匆离开，消失在了高塔上层。他们到底是来干嘛的啊？"
            },
            new string[] { // １９
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「真丢脸啊。明明是跟本喵同级的干部，被这种下等生物攻击一下，竟然就落荒而逃了。」",
                "你有什么脸那么说啊？也不知道是谁沉迷于木天蓼浑身破绽？而且总觉得那两个家伙明显没想认真……",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「不管怎么说，能混过这一关真是太好了。喵先生发出很大声音导致我们被找到的时候，我还以为死定了……」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「哈？还不是怪你胡乱摸本喵的头！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「……」",
                "总之，这次运气不错。",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「喂！不准无视本喵！你有没有在听啊？等等！？你要做什么！！」",
                "若是再次遇到他们……不，事实上只要我跟喵先生没有放弃爬塔，早晚会跟他们发生战斗的……",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「呀啊啊啊啊！！不要沉默地摸本喵！！」",
                "如果到时候他们认真想要打倒我们……",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「你到底有没有在听啊！！放开本喵！！」",
                "到时候我们搞不好真的会七零八落。"
            }
        );

        // Chapters 20 to 29, again 10 by 100, with row k holding chapter 20 + k. The longest rows
        // here, chapters 25 and 26, have 23 entries each. Entries are not always one speech
        // apiece. In chapter 26 a single speech starts in entry 11, which has the speaker header
        // and an opening bracket, and ends in entry 12, which has no header and the closing
        // bracket. In chapter 20, entry 6 holds two bracketed speeches under one header. Anything
        // that counts speakers by entry therefore does not get one speech per entry.
        Story_Text3 = MakeTextTable(100,
            new string[] { // ２０
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「贝诺姆界贼团干部达尔·阿萨特·普尔，以及旁恩·戈尔·格罗斯回来复命！」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「进来！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔<color=#FFFFFF>·<color=#33E57A>旁恩\n\n</b></color></line-height></size>「「打扰了！」」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「团长大人最器重的干部——本人旁恩·戈尔·格罗斯有事汇报！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「不不，还是我来汇报吧！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「不不不，你在说什么啊？就你那个脑子，还是别说话比较好。」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「你才闭嘴，旁老弟。」「团长！我收到达尔的报告。曾经收到过报告正在爬塔的当地居民，我们一直走到塔的最下层也没有看到。」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「哈啊啊啊！！？你在说什么……？？而且，旁老弟是谁啊！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「想必我的部下或者先一步下去的喵巴尔已经解决了。另外，团长，我下去的时候受了重伤，希望能领取工伤保险。」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「………」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「你竟然理直气壮地说谎！那样讲立刻就会露馅吧！！而且还厚着脸皮要求领取工伤保险！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「不会露馅的啦～」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「报告就这些吗？」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「是的！」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「你们两个接下来半年的薪水都没有了。」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔<color=#FFFFFF>·<color=#33E57A>旁恩\n\n</b></color></line-height></size>「「咦！？」」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「呃……团长……半年……是认真的吗？？？」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「达尔……是谁说不会露馅的！话说回来，连我也要一起扣薪水吗，团长！？」"
            },
            new string[] { // ２１
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「你们……其实战斗过吧？」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「战斗过是指……跟当地居民吗？」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「当然。」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「呃……与其说战斗过……喂，旁公！为什么会露馅啊！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「我哪知道！说到底，根本没什么事情能瞒过团长吧……」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「你想想办法啊！毕竟你也是共犯！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「我怎么就成共犯了！全都是你擅自做的决定吧！跟我有什么关系……」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「别为了无聊的事情窃窃私语地吵架。」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔<color=#FFFFFF>·<color=#33E57A>旁恩\n\n</b></color></line-height></size>「「是！！！对不起！团长！」」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「……而且你们还故意手下留情，放走了他们吧？」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「不不！没那回事……」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「手下留情的只有达尔！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「庞恩！你怎么出卖同伴！！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「这是事实啊！而且，我可不想被团长迁怒！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「别开玩笑了，你这死熊猫！我也不想惹团长发怒啊……」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「不准争吵！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔<color=#FFFFFF>·<color=#33E57A>旁恩\n\n</b></color></line-height></size>「「是！！！对不起！团长！」」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「证据确凿。处分是扣你们两个半年薪水。」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「拜托饶了我吧！那样的话，别说柏青哥了，连赛马杂志都会买不起的！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「团长！您怎么处分这个白痴都好，可是扣半年薪水我会养不起孩子啊！」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「……那就再给你们一次机会吧，我有新的工作交给你们。……是关于喵巴尔的。」"
            },
            new string[] { // ２２
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「我说，喵先生，可不可以告诉我怎样才能变强啊？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「啧！你怎么问这么愚蠢的问题！你不是可以使用本喵的宝玉，毫不客气地夺取团员的力量吗！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「话虽如此，可是我完全没有信心能赢过那两个人哎……」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「啧！你都夺取了本喵的力量，倒是真好意思说！」",
                "要是这宝玉能容易使用一些也还好。这个能夺取他人力量的宝玉，发动需要明确的条件。",
                "喵先生什么都不肯告诉我，我实在等得不耐烦，在爬到这里的路上已经多次尝试过。实验结果是，要夺取对手的力量，目前需要４个条件。",
                "一，使用者接触宝玉。\n二，对象在使用者视野范围内。\n三，使用者与对象距离不超过２米。\n四，以上３个条件持续１０秒以上。",
                "和那两位干部战斗的过程中，想要满足这些条件非常困难，或者说根本不可能。要是那两位也有像喵先生那样明确的弱点就好了。",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「以你的情况，比起力量变得更加强大，倒是掌握使用方法更加重要！在那些家伙再次出现之前，你想办法把宝玉运用自如吧。」",
                "使用方法吗？喵先生没有再说下去。"
            },
            new string[] { // ２３
                "<size=28><line-height=15><color=#FFFFFF><b>　团员\n\n</b></color></line-height></size>「呜啊啊啊啊！！！」",
                "喵先生愿意帮忙我很高兴，不过如此淡定地击退同伴的喵先生，也令人觉得有点残酷呢。",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「我说，喵先生，即使是为了自己的目标，但是亲手打倒同伴你不会觉得难过吗？」",
                "万一喵先生就此不肯帮忙，我明明会很困扰的，却还是忍不住问出来了。",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「哈？事到如今你怎么还问这种蠢问题？所谓弱肉强食，这世上啊，实力强大的家伙就是有资格获得一切！明明弱小还敢来挑战本喵，明显是他们自己不好！」",
                "喵先生给出了恶人的标准答案。",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「喵先生果然是恶人呢。本以为他是只好猫，真是一场误会。」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「喵哈哈哈！本喵的行动跟善恶无关！本喵只是随心所欲！仅此而已！」",
                "这么一说，我又觉得喵先生还是挺好的。毕竟根据我短暂的观察，他并没有去追逃跑的敌人，也没有给他们致命一击。"
            },
            new string[] { // ２４
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「还挺顺利的嘛！」",
                "通过夺取大量对手的力量，我也变得强大了很多。",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「不不不，这点实力根本无法战胜那两个家伙，而且团长先生肯定更强吧？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「哎呀，干劲满满嘛！没看出来你竟然这么热血！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「并不是那么回事。」",
                "我开始有点明白了，正如喵先生所说，我最重要的任务也许并不是增加力量。无论获得多少力量，感觉也没办法赢过那两个家伙。",
                "毕竟以我现在的状态跟原本的喵先生战斗，恐怕也无法获胜。即使我已经夺取了喵先生和很多其他对手的力量。",
                "令人震惊的反而是失去了力量的喵先生始终与我并肩战斗，当然，也有可能他没办法独自行动吧。",
                "理由很简单，重点就是我无法将宝玉操纵自如。那是喵先生拥有而我却没有的能力，必须尽早找到解决办法。"
            },
            new string[] { // ２５
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「在这附近休息一下吧，反正界贼团的人也不多。」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「毕竟已经爬到相当靠上的位置了。」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「喵先生要不要吃猫罐头？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「要！」",
                "喵先生埋头吃个不停，这种时候还挺可爱的。",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「我说，喵先生」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「干嘛？」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「喵先生以前说过，我最重要的任务是把宝玉运用自如，这件事情喵先生其实能做到吧？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「哟，你很明白嘛。能意识到这些，说明你已经颇有进步了。」",
                "虽然喵先生的表情有点邪恶，不过似乎是在开心。",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「可不可以告诉我，我的不足之处究竟在哪里？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「那可不行！你得自己思考！别以为本喵什么都会教你！」",
                "想也知道他会这么说，而且总觉得他基本上什么都没教我……不过，今天我有办法。",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「你吃掉了吧。」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「啊？」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「你把猫罐头吃掉了吧？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「嗯……吃掉了啊。那又怎么了？」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「我的猫罐头好不好吃？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「还不错……」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「喵先生不会是那种享受了美食却什么都不肯回报的没良心的家伙吧？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「……你这样也太奸诈了吧？」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「我明明给了喵先生猫罐头慰劳……」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「……啧……真没办法。」"
            },
            new string[] { // ２６
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「听好哦，唯有在你拥有压倒性实力的时候，才能仅凭力量战胜对方。实力差距越小，仅凭力量战胜对方越困难。」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「原来如此……那要怎么办呢？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「首先当然是确保攻击命中，在这一点上你还挺有天赋的。」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「真、真的吗！？」",
                "没想到会得到夸奖，我不由自主地稍微提高了声音。",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「嗯，虽然跟本喵相比，你还差得远。不过优点也就这些了！你受到敌人的攻击太多！要小心避开啊。」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「唔唔……」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「无论命中敌人多少次，如果自己也同样受到攻击，早晚还是会倒下的。特别是像这次一样敌人数量比较多的时候！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「就算你这么说……可是只顾着闪避，无论到什么时候也没办法打倒敌人吧？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「唉……你还是太嫩了！听好！战斗中最重要的事情就是看清楚敌人的行动，如果能预测敌人接下来的行动就更好了……不过以你现在的水准恐怕有点困难。」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「我的战斗经验果然不足吗……」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「你自己也知道啊！接下来呢，敌人早晚会攻击你，以你现在的水平，只要仔细看清楚敌人，肯定可以避开。",
                "发动攻击的时候，无论什么人总会有破绽。在避开攻击的瞬间，狠狠攻击对方的破绽就好！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「……」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「世上没有人能够永远持续不断地攻击，肯定会有停下来的瞬间。为了不要错过那个瞬间，你现在最重要的事情就是看清楚敌人的行动。」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「……」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「嗯？怎么了？还是不懂？」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「不是……只是觉得喵先生竟然讲出这么正经的意见……」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「别小看本喵！难得本喵有心情教你。」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「不是啦！我是在感谢喵先生！感觉终于明白自己的不足之处了。」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「哼！你还知道感谢啊……」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「别那么生气嘛……我给你顺顺毛？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「不要！」"
            },
            new string[] { // ２７
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「是这种感觉吗？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「嗯！还不赖！你比想象中有战斗天赋啊！」",
                "我接受了喵先生的意见，战斗变得顺利很多。虽然我现在还无法预测敌人接下来的行动，不过看清楚敌人的行动确实很重要。",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「你要不要也加入贝诺姆界贼团？本喵可以向团长引荐你哦。」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「还是算了吧。我更喜欢在山丘上抚摸小猫咪。」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「真是浪费，明明那么有天赋，即使没有本喵帮忙，你说不定也能混上干部。」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「战斗什么的，我已经受够了。喵先生干脆也辞掉界贼团，跟我在山丘上滚来滚去不好吗？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「啧！滚来滚去有什么乐趣！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「还有木天蓼和猫罐头哦～」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「……这、这……偶尔去滚来滚去好像也不错……」",
                "暂时就先这样吧。万一说太多，弄得他没那个心情就糟糕了。",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「能看到咯！」",
                "喵先生指着塔顶。沿着喵先生所指的地方看过去，塔顶似乎有些扭曲。",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「那是怎么回事？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「那是连接两个世界的结界门，里面是跟这里截然不同的世界。」",
                "喵先生的世界……即使是亲眼所见，也很难相信前面就是异世界。原来塔顶真的有那种东西。",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「也就是说，那里……」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「嗯，团长、达尔、旁恩都在等着我们自投罗网呢。」"
            },
            new string[] { // ２８
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「听好哦，以你的实力绝对无法战胜团长。本喵会负责跟团长交涉，你不要插嘴！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「知道啦，可怕的团长先生就交给喵先生了。」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「哎？有话跟团长说？你凭什么以为自己有那种权利？喵巴尔。」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「我们等着你呢，喵巴尔。」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「啧！这么快就来了啊。」",
                "我们刚刚穿过结界门，达尔和旁恩已经等在那里了。",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「我们听团长说了哦，你被那个小姑娘夺走了力量。看看你那副样子！真是杰作啊！啊哈哈哈！！」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「啧！就是因为这样，本喵才不想见到这两个家伙。话说团长怎么会知道这件事？」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「话说回来，喵巴尔，真没想到你会背叛团长。好遗憾啊，我原本以为你是宣誓过效忠团长的同伴呢。」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「不是啦！本喵没有背叛团长！只不过觉得失去这个世界好可惜啊！本喵想跟团长传达这件事！」",
                "话说得倒是很热血，其实喵先生觉得失去可惜的只有木天蓼和猫罐头。",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「搞不懂你在说什么，总之，好遗憾！团长命令我们杀了你。这里已经没有你的容身之处了！」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「你说什么！？等等！让本喵跟团长说话啊！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「那是不可能的。怎么能让你这个背叛者去见团长。你就死在这里吧。」"
            },
            new string[] { // ２９
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「可恶！大意了！喂，旁！先干掉那个小姑娘！从背后上！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「我知道，达尔！话说回来，你好好称呼别人名字啊！」",
                "达尔先生失去了平衡，现在明明是好机会……可是旁恩先生的攻击立刻从后面来了。",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「别想得逞！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「什么！？看不到前面！！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「喵先生！」",
                "喵先生扑了上去。他的身体毛茸茸的，彻底挡住了旁恩先生的视线。",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「喵哈哈哈！用宝玉！趁现在干掉达尔那家伙！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「喵先生干得漂亮！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「旁恩！！你在干什么！！赶快救我啊……呜哇啊啊啊！！」",
                "宝玉的光芒不断明亮，声音也越来越响。我很清楚这是在吸取达尔先生的力量。当声音和光芒都恢复平静的时候……",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「啧！你别太过分啊，喵巴尔！！」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「啧！！……嘿嘿嘿，好好看看你同伴的样子吧。」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「达尔！！你……」",
                "原本拥有巨大牙齿的猛兽达尔先生，变成了可爱小老虎的样子。当然，是我干的。",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「可恶！！我的力量被夺走了……旁恩！！都怪你不靠谱！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「关我什么事！明明是你自己大意了！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「总之，先撤退吧！你一个人打不赢那个小姑娘的。」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「没错哦，旁恩！你要是不想跟达尔一样，就赶快夹着尾巴逃跑吧！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「让我逃跑？那怎么有脸见团长啊！而且，达尔！扣半年薪水真的没关系吗？」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「啊～！！！我都忘了！！当然不行啊！！要是不能杀了这两个家伙，我以后的柏青哥生活就要结束了！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「那个不重要啦，总之，干吧！」"
            }
        );

        // Chapters 30 to 39, a 10 by 100 table with row k holding chapter 30 + k. Chapter 30 is
        // the longest here with 22 entries. It also carries the widest joint header so far, three
        // names each in its own color separated by white dots. Chapter 39 has the same split as
        // chapter 26: entry 11 opens a speech and entry 12, which has no header, closes it. Every
        // header string repeats the full size, line-height, color and bold markup, so a change to
        // the header style has to be made in each entry.
        Story_Text4 = MakeTextTable(100,
            new string[] { // ３０
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「什么！？我竟然完全打不过……」",
                "我连续吸收了喵先生和达尔先生的全部力量，如今旁恩先生早已不是对手了。",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「可恶啊啊啊！！我的半年薪水啊！！旁恩，你这个废物！怎么那么轻易就输了！！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「呃！这女孩强得过分啊！简直是犯规！而且，说到底都是因为达尔……」",
                "我懒得理会他们无休止的无聊争吵，毫不客气地向旁恩先生举起宝玉。",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「喵哈哈哈！你们两个都变得好可爱啊。还要打吗？嗯？？」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「可恶！你没资格说我，喵巴尔！！还不是怪你弄丢了宝玉！！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「没错！害我变成这副样子……这还怎么见团长啊……」",
                "一群小动物斗嘴的场面实在有趣。",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「你们……怎么变成这副丢脸的样子？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔<color=#FFFFFF>·<color=#FF8212>达尔<color=#FFFFFF>·<color=#33E57A>旁恩\n\n</b></color></line-height></size>「「「团长！？」」」",
                "背后突然传来声音，我反射性地想回过头去。然而在我回头之前，就被抓住后脖颈拎了起来。",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「呜呜！！」",
                "好疼。我受不了了。虽然看不到样子，不过团长先生是大猩猩吗？总觉得他立刻就要捏爆我的头了。",
                "无需确认，这份压倒性的力量和气势，肯定就是喵先生所说的团长先生。我已经吸取了３位干部的力量，却仍然觉得不可能战胜他。",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「团长！本喵有话要说！拜托您放开她。」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「喵巴尔……你还有脸出现在我面前啊。」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「听我说啊，团长！不能毁灭那个世界！他们有好多好东西，失去了很可惜啊！这次能不能放过他们！」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「你竟然向我提意见……被这个小丫头洗脑了吗……死前先开除你的团籍。」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「等等！好好听本喵说话啊！」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「无聊。我是来了结你和这个小姑娘的。……在那之前，先把我交给你的宝玉还回来。在这个小丫头手里吗？」",
                "感觉立刻就会被捏爆头部的疼痛令我眩晕……我的记忆只持续到那里——"
            },
            new string[] { // ３１
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「……喂！喂！醒醒啊！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「呜……」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「你总算醒了！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「喵先生？我……」",
                "我睁开眼睛，发现自己置身于熟悉的山丘上。我怎么会在这里……？还没来得及细想，后颈部剧烈的痛感立刻令我想起刚刚被团长拎起来的事情。",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「你还记得多少？」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「呃，我记得被拎起来……然后………宝玉被抢走了……咦？」",
                "我突然发现右手仍然紧紧握住宝玉。我记得团长要抢走宝玉啊？",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「你果然还在混乱中啊。在团长夺走宝玉之前，你甩开团长的手逃掉了。在那种状况下，你竟然还能挣脱出来。」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「我吗……？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「嗯，不过之后你立刻就昏倒了，本喵撞飞你一起下来到这里。」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「喵先生撞飞我？但是……」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「总之，现在没时间了！我们得再爬一次塔！你还动得了吗？」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「哎？啊……我可以……」"
            },
            new string[] { // ３２
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「怎么感觉团员增加了？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「好像是。毕竟惹怒了团长，这也是正常的。」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「……果然无法说服他吗？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「抱歉……团长多半给全体团员下达了抹杀我们的命令。」",
                "又是令人头疼的事情。喵先生既然说“我们”，表示也包括他在内吧。",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「事已至此，就不用再想着说服团长那种美事了！我们只有一条路，那就是击溃界贼团！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「怎么会这样……我无论如何也不可能打得赢那位团长先生吧。」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「那你和这个世界就都完蛋了。」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「这……」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「不想完蛋就只能战斗！虽然以你现在的实力还无法战胜，不过要是夺走团长以外所有人的力量，说不定就能做到了呢！本喵赌你能行！」",
                "“所有人”……喵先生说得倒是简单……而且那位团长先生的实力太夸张了。我实在没什么自信，不过……"
            },
            new string[] { // ３３
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「我说，喵先生……」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「干嘛？」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「你为什么要帮我啊？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「啧！本喵也想知道！那时候身体擅自就行动起来了！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「喵先生……要是你没有帮我，就不用也被盯上了……」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「你可别搞错！本喵帮你，是不想让团长夺走宝玉！而且如果当时留下来，早晚也是死路一条。听好，本喵帮你，是因为你碰巧拿着宝玉！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「哎～这样啊……原来是这么回事……碰巧……嗯～」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「有什么可偷笑的！」",
                "喵先生嘴上那么说，但是我却知道，他帮我并不是因为我碰巧拿着宝玉。",
                "虽说我已经强大很多，不过要是从那种高度摔落地面，肯定会完蛋的。",
                "然而我醒来的时候，只觉得团长捏住过的后颈有痛感。也就是说，喵先生帮我缓解了摔落时的冲击。",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「喵先生！」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「又干嘛啊？」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「你真是不坦率啊。」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「哈！？你在说什么！本喵才没有——」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「喵先生！」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「你好啰嗦！都说本喵没有不坦率了！都是你……」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「谢谢你救了我！」"
            },
            new string[] { // ３４
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「知道为什么叫你们来吗？」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔<color=#FFFFFF>·<color=#33E57A>旁恩\n\n</b></color></line-height></size>「「是！！」」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「啊啊……到底要被炒掉了吗……不过扣半年薪水可能还不如被炒掉……」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「吵死了，达尔……好好听团长说话！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「啊啊，下一份工作要做什么呢……好麻烦啊……有了！干脆专职打柏青哥吧……」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「都说吵死了！那些事情以后再想！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「可是啊……我们肯定要失业了啊！毕竟都变成这副小矮人的样子了。」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「闭嘴！而且，变成这样还不都是你的错！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「你说什么？那时候要是你没被喵巴尔挡住视线……」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「别吵！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔<color=#FFFFFF>·<color=#33E57A>旁恩\n\n</b></color></line-height></size>「「是！！」」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「那、那团长……我们就……」"
            },
            new string[] { // ３５
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「我对你们干部全部都很失望。界贼团的干部阶层竟然如此没用。」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「非、非常抱歉！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「不过……说到底都是喵巴尔不好吧？」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「吵死了……你再废话会被杀死的，达尔！」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「你们也不想以这副丢脸的样子活下去吧？」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「等、等等！团长！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「你刚刚磕巴了哦，旁恩，噗！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「吵、吵死了！你给我闭嘴！……团长！拜托您把宝玉借给我们！」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「什么？你不光连滚带爬地逃回来，竟然还觊觎我的宝玉？」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「我甘愿受罚。那对我来说反而是奖励，嘿嘿……」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「你是变态吗……眼神很恶心哦！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「可是这件事不能就这么完了！我一定要干掉喵巴尔和那个小丫头！所以……」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「你们不配我赐予宝玉。」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「团长！我也拜托您了！即使扣１年薪水也没关系！工伤保险金我也不要了！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「达尔……你竟然……」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「但是我绝对不能放过喵巴尔和那个小姑娘。特别是喵巴尔！如果不能亲口咬碎他，我实在咽不下这口气！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「团长！拜托您再给我们一次机会！！」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「……好吧。既然你们如此热血，我就把宝玉赐给你们吧。」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔<color=#FFFFFF>·<color=#33E57A>旁恩\n\n</b></color></line-height></size>「「感谢团长！！」」"
            },
            new string[] { // ３６
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「这就是宝玉啊……」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「好棒啊！跟喵巴尔那块完全不一样！」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「你们的宝玉是２位１体的。当双方抱有同样的想法，想法越强烈宝玉的力量就越强大。」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「同样的想法……那我想跟团长一起用哎！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「啊哈哈！那怎么能行！那不就相当于只有一块在用了吗！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「你是什么意思！！团长！没那回事吧？？」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「……不过，如果双方抱有不同想法，２人就都会死掉，谁也无法独活。」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「也、也就是说…………」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「我和达尔必须同心协力，否则就会一起没命吗？」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「什么嘛……我原本想拿着宝玉溜走的……」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「这是最后一次机会。宝玉都赐给你们了，绝对不允许再失败。」"
            },
            new string[] { // ３７
                "怎么回事？我明明吸取了喵先生和其他很多人的力量。",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「你也注意到了吗？」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「嗯，以普通团员来说……他们的实力好像有点太强了吧？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「啊，想必是团长使用了某种宝玉吧。」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「宝玉？不是在我手里吗？」",
                "我不由得再次确认了一下，宝玉确实在我手里。",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「你好像有什么误会，宝玉可不止一块哦。团长还拥有其他各种各样的宝玉。」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「喵先生的这种宝玉也是团长给的吗？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「嗯，本喵可是唯一一个获赐宝玉的团员！达尔和旁恩他们都没有哦！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「哎？可是团员们有时候会掉落的东西，不是宝玉吗？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「别把那种东西跟宝玉混为一谈啊！那些只不过是神器。」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「神器？？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「蕴含某种力量的东西就叫做神器。其中有些拥有特别强大力量的东西，我们才会称之为宝玉。界贼团最大的目标就是收集异世界的神器，来到这个世界也是为了这个。」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「重点就是宝玉相当贵重吧？既然团长先生使用了那种宝玉，看来是真的要抹杀我们呢。」",
                "也就是说，今后的战斗都会相当困难吧。感觉会很棘手呢。"
            },
            new string[] { // ３８
                "无数的宝玉和无数的团员……以及强大到超出常识范围的团长先生……",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「别发呆啊！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「哇！！」",
                "要不是喵先生提醒，可就危险了。怎么能在战斗中想这些事情呢……可是我真的很担心……虽然通过宝玉提升了力量，但是连跟团员战斗都要陷入苦战的我，真的能战胜团长先生吗……",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「我说，喵先生，我们真的能战胜团长先生吗？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「还以为你在想什么呢。有些话跟你说清楚比较好，以你现在的实力确实无论如何也无法战胜团长。」",
                "呜……喵先生说得如此直白，我感觉有点受伤。　",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「想也知道……不然喵先生来代替我吧。我把宝玉还给你。」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「喂喂喂！你不会是失忆了吧？团长可是要抹杀我们两个哦！要是你现在失去力量，肯定会死的！」",
                "喵先生保护我就好啦……不过他也顾不上吧。到底怎么办啊。无论怎么思考都没有解决办法，我心里始终七上八下。"
            },
            new string[] { // ３９
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「唉……」",
                "心情好沉重……进退都是地狱。",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「啧！最开始的气势哪里去了？本喵知道你有点被团长的强大吓到！可是你还留有对抗团长的力量啊！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「对抗团长的力量……？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「没错！虽然算是场豪赌。」",
                "这种时候还管是不是赌博，只要有一丝可能性就要努力抓住啊。",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「无论什么都好，教教我吧！」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「你很拼嘛。态度可嘉！那本喵按顺序说明给你听哦。团长使用宝玉令我们现在面对的对手实力提升了很多，对吧？」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「嗯……所以很辛苦啊。」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「但是如果你能反过来夺走他们的力量，就能得到比原本更强的力量哦。」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「有道理。」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「对吧？不过很遗憾，根据本喵的猜测，这样还是赢不了团长，必须打倒更加强大的家伙。",
                "团长很快就会不顾形象地亲自来解决我们。也就是说，他很有可能使用其他宝玉。甚至也有一定可能让每个团员都拿着１个宝玉。」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「如果真的那样……」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「你想说能不能打赢不好说吧。以团长的性格，除非他认为绝对能杀掉我们，否则是不会把贵重的宝玉交给其他人的。不过呢，如果能夺取到那些人的力量，也许就能打赢团长了哦。」",
                "负责做这些事情的明明是我……可是也只能干……"
            }
        );

        // Chapters 40 to 49, a 10 by 100 table with row k holding chapter 40 + k. Chapter 48 is
        // the longest here with 24 entries. Its entry 16 is a scene-break line set between long
        // dashes, with no speaker header, so not every headerless entry is narration prose. The
        // remaining rows run between 8 entries (chapter 40) and 23 (chapters 44 and 45), all well
        // inside the 100 columns.
        Story_Text5 = MakeTextTable(100,
            new string[] { // ４０
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「达尔，这次你绝对不能搞砸哦。」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「知道啦。我也不想死在这种地方啊！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「拜托你！如果我们的想法不能一致，这块宝玉就无法发挥效果！千万别忘了！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「都说知道了！绝对要打倒混蛋喵巴尔和那个小丫头！这就是我的全部想法！也拜托你要这么想！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「我也会为了团长努力的！这次绝对要让团长认可我！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「喂喂喂！真的没问题吗？你可别光想着团长，忽略了眼前的事情啊！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「当然不会！我的想法跟你一样。绝对要打倒喵巴尔和那个小丫头！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「很好！我们走吧！」"
            },
            new string[] { // ４１
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「啊哈哈哈！！哟，喵巴尔！上次算你走运！」",
                "原来是变成可爱小动物样子的达尔和旁恩，都已经这副样子了，还来找我们干嘛？",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「怎么，是你们啊！你们都这副样子了，还来干嘛？莫非是怕挨团长的骂逃出来了？」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「什么！？我怎么可能逃离团长！别把我当成你，喵巴尔！这次我们绝对要杀掉你！还有那个小丫头也是！」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「喵哈哈哈！！以现在这副样子？本喵觉得你们倒是很适合帮团长擦鞋。」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「给团长擦鞋……嘿嘿嘿……我要去试试。」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「旁恩……你口水都流出来了！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「啊！混蛋喵巴尔！这是以团长为饵让我们大意的作战计划吗！团长确实很有魅力，但是你用这种手段也太卑鄙了！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「他只是在损我们吧……拜托你清醒一点。」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「喵哈哈哈！！你们到底是来干嘛的！特意来逗乐本喵吗？」",
                "正如喵先生所说，现在的我应该可以轻易打赢他们。毕竟实力差距过大。问题是对方应该也知道啊……即使这两个家伙傻乎乎的，这么明显的事情也会知道吧？可是他们却莫名地有自信……",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「啊哈哈哈！！来吧，喵巴尔！！做好觉悟！」"
            },
            new string[] { // ４２
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「呜啊！！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「呜呃！！」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「喵哈哈哈！！你们在搞什么？自信满满地冲过来，结果根本没什么大不了的啊！」",
                "我多虑了。他们两个果然是纯种笨蛋。弱得实在不像话，我都忍不住手下留情。",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「喂喂喂，怎么回事啊，旁恩！我们怎么这么弱？」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「好奇怪啊，达尔，宝玉好像没有发动！团长把如此贵重的宝玉赐予我们，这不就失去意义了吗……」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「为什么啊！我可是满心想要杀掉他们的！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「我也是啊！为什么没有发动呢？到底哪里不对……」",
                "他们好像正在争吵，趁现在干掉他们比较好吧？可是我已经夺取过他们的力量。如果进一步夺取……",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「你们根本不是对手！看在共事一场的份上，本喵这次可以放过你们，别再来了！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「啧！别小看我们，喵巴尔！我们根本没有退路！再来一次吧，旁恩！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「……等等，达尔，我们先撤退吧。宝玉不能发动的话，我们是不会有胜算的。」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「可恶！喂，喵巴尔、小丫头！！你们给我记住！！下次绝对要把你们大卸八块！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「别废话了！赶快逃吧！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「……」",
                "到底是怎么回事，他们好像还会再来……"
            },
            new string[] { // ４３
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「我都把宝玉赐给你们了，竟然还打不过逃回来……」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「不是啦，团长！宝玉没有发动！是不是坏了啊？」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「明明是你们没用，还怪罪给宝玉……」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「等等，团长！我们真的有抱着同样的想法战斗！但是就像达尔刚刚说的，宝玉毫无反应！是不是有什么特定的使用方法？」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「我已经听腻你们的借口了……实在令人失望……宝玉哪有什么特定的……啊……！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔<color=#FFFFFF>·<color=#33E57A>旁恩\n\n</b></color></line-height></size>「「……啊？」」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「……」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「……团长？」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「……」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「喂～团长！你怎么僵住了？」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「……宝玉给我看看。」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「啊……好的……」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「……这回好了。」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「哎？请问……团长？」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「……开关……」",
                "<size=28><line-height=15><color=#FF8212><b>　ダル<color=#FFFFFF>·<color=#33E57A>旁恩\n\n</b></color></line-height></size>「「开关……？」」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「……忘记按下开关了……」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔<color=#FFFFFF>·<color=#33E57A>旁恩\n\n</b></color></line-height></size>「「……」」"
            },
            new string[] { // ４４
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「那两个家伙到底怎么回事……」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「嘴上说着讨厌他们，最后还是放过了他们，喵先生也有善良的地方嘛。」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「什么！？才不是那么回事！本喵只是觉得打倒那种弱虫没什么好处可捞！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「原来如此～原来如此～」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「干嘛！那种敷衍的语气……！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「喵巴尔！！呼啊……呼啊……」",
                "回来得好快啊。这两个人怎么就是没记性呢。",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「呼啊……达尔，你等等，速度太快了！稍微商量一下作战计划啊！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「吵死了，旁恩！！团长那家伙！！竟然忘记按下开关！？白挨骂了！！」",
                "总觉得达尔先生好像怒火中烧的样子。",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「好啦好啦，达尔。团长偶尔也会失误嘛。粗心大意的团长也很令人……嘿嘿嘿～」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「别开玩笑了！一句粗心大意就完了？！我们可是差点被杀掉啊！我可不想死在他们手里！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「哎呀，你这么有干劲真是令人高兴。」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「你们俩……难得本喵放过你们，竟然又来了？这次可不会再放过你们了。」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「看看这个！喵巴尔！这是团长赐予我和旁恩的宝玉！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「什么！喵先生！他们两个也有宝玉！」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「那块宝玉是……啧！难怪你们莫名充满自信呢。跟着你们这种弱虫，那块宝玉真可怜！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「牙尖嘴利的死猫！这块宝玉可是２位１体的！只要我们两个抱有同样的想法来战斗，宝玉就会提供力量！上次是因为团长忘记按下开关，我们才不得不撤退！」",
                "宝玉……有开关？？宝玉到底是什么东西啊……",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「上吧，达尔！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「这次绝对要杀了他们！」",
                "<size=28><line-height=15><color=#FF8212><b>　ダル<color=#FFFFFF>·<color=#33E57A>旁恩\n\n</b></color></line-height></size>「「哦哦哦哦哦哦哦哦哦！！！！」」",
                "没时间思考那些了。那两个原本小巧可爱的家伙，已经在我眼前化为丑陋可怕的怪物。这是宝玉的力量吗？"
            },
            new string[] { // ４５
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「有机会！我们赢了，达尔！趁现在干掉喵巴尔！」",
                "失败了。我在掩护喵先生的时候，反而被旁恩先生按住了。",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「啊哈哈哈！！喵巴尔！你总算完蛋了！」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「喵哈哈……真没想到平时懒懒散散的你竟然这么有干劲……难道是团长答应给奖金了吗？」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「啊哈哈哈！！奖金吗！听起来不错啊！等回去报告的时候问团长要一点吧。对了……只要杀掉你，奖金就会……」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「达尔！！别想那些没用的事情！先集中干掉喵巴尔！」　",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「你在说什么啊，旁恩！这可是相当重要工作啊！不拿上点奖金岂不是太亏了！」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「达尔啊，拿了奖金你肯定飞奔去玩柏青哥吧？」",
                "喵先生干嘛说这些啊？拖延时间吗？为什么要拖延时间呢？",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「那当然！你倒是了解我！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「别胡扯了！你不是刚刚跟团长说过，心甘情愿免薪一年吗！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「那是为了拿到宝玉嘛！免薪一年谁能受得了啊！」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「旁恩，团长肯定也会表扬你啦，恭喜你啊～」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「闭嘴吧，喵巴尔！不要听他说那些，达尔！」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「别那么说嘛！你觉得团长会怎么表扬你？」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「这个嘛……嘿嘿嘿～」",
                "就在这时，达尔先生和旁恩先生的宝玉散发出怪异的光芒，他们两人突然痛苦挣扎起来。",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「呜……怎么回事？好痛苦……」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「呜……呜呜呜……达尔……」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「就是现在！快夺走达尔的宝玉！」",
                "我轻而易举地挣脱了痛苦不堪的达尔先生。虽然搞不清楚是怎么回事，不过喵先生好像一直在争取这个状况。",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「你在磨蹭什么！动作快一点啊！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「好、好的！」"
            },
            new string[] { // ４６
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「这个宝玉很危险，２个都交给本喵保管吧。」",
                "我取下旁恩先生脖子上散发着怪异光芒的宝玉，喵先生也取下了达尔先生脖子上的宝玉。",
                "摘下宝玉的两人都昏了过去，再加上喵先生讲话时严肃的表情，我反射性地把手里的宝玉递了过去。",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「能顺利搞定真是太好了！要不是这２个白痴中了本喵的计策，你现在大概已经死了……」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「喂，喵巴尔！你说谁是白痴？」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「就是你啊，达尔！那么简单的计策，你竟然会上当！我都那么提醒你别想多余的事情了！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「你在说什么啊，旁老弟！你不是也有想团长的事情吗！」",
                "那两个家伙昏倒的时候，喵先生把他们绑了起来，现在却传来吵架的声音。",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「你们俩吵死了！输了就老实点！真是的，干嘛要带着他们啊！」",
                "是我决定带着他们的。总觉得把变成弱小小动物的那两个家伙丢下有点可怜……",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「都说放开我啦，喵巴尔！我们得回去团长身边！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「哈？事已至此还怎么见团长啊！我可不去！」",
                "他们两个比想象中更吵，我开始后悔带着他们了。",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「能不能稍微安静点？否则我就把你们丢到塔底去哦！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔<color=#FFFFFF>·<color=#33E57A>旁恩\n\n</b></color></line-height></size>「「……好的。」」"
            },
            new string[] { // ４７
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「对了，喵先生，他们两个那时候为什么很痛苦的样子？而且宝玉好像也散发着奇怪的光芒。」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「如果持有者的目的不一致，这种宝玉就不会发挥效果。不光如此，甚至会害死持有者。也就是必须同心协力共同战斗的宝玉。」",
                "我总算知道喵先生为什么要求同时保管两块宝玉了。",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「喵巴尔诱导我和达尔各自想着不一样的事情。竟然利用团长做陷阱，太卑鄙了。」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「话说回来，你怎么会知道这种宝玉的效果！我们也是刚刚听团长说的啊！」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「毕竟那是本喵找到的宝玉！团长也是够粗心的，竟然特意把本喵熟悉的宝玉送过来了。」",
                "这真是帮大忙了。可是就算知道使用方法，那种状况下想逃出生天也很困难呢。",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「不准说团长坏话！粗心的团长……超级萌啊！嘿嘿嘿……」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「喂喂喂，旁恩……别说那么恶心的话……」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「话说回来，你们两个是不是忘记了什么事情？」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「什么事情？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「如果当时丢下你们不管，你们绝对会痛苦挣扎到死，忘记是谁救了你们吗？」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「哼！我们也没求你救啊！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「那不是你擅自做的吗？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「哟……身为贝诺姆界贼团的干部，竟然是用这种态度面对救命恩人的。界贼团真是堕落了啊。喵哈哈哈！！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「你！」",
                "我就知道喵先生想说些什么……或者说我明白他想让我说些什么，看来我多少开始受到他的影响了呢。"
            },
            new string[] { // ４８
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「『非常感谢您救了我，喵巴尔大人。』像这样老老实实说给本喵听。」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「别开玩笑了！凭什么跟你说那种话！」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「不说就立刻把你们丢下去。」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「什么！你就这么冷血吗？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「你们才是没有感恩之心吧？对了……只要你说……就给你解开绳子吧，不过要是逃跑就杀掉你哦！」",
                "喵先生彻头彻尾在唱黑脸啊。不知是不是错觉，总觉得他比平时更有精神的样子。最后还不是得我去追……喵先生又没有那种能力。",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「非常感谢您救了我，喵巴尔大人！」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「喵哈哈哈！！不错，达尔！不过你这么爽快就说了，反而有点令本喵失落呢！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「达尔！？你在说什么啊！！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「只要说他就会给我解开绳子啊，干嘛不说？」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「搞不好是骗人的！而且绝对是骗人的！否则你怎么会立刻上当！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「好啦，达尔的绳子解开了。不过……不可以逃跑哦。」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「谢谢！我不会逃跑的，反正也会立刻被抓回来。」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「什么！？？竟然真的……解开了绳子……？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「怎么样，旁恩？赶快照着说就不用被绑着了哦。」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「啧……我绝对不会说的！！」",
                "――３０分钟后――",
                "我边跟纷纷下来拦截的团员战斗边看着他们，不到３０分钟，那个时刻就来临了。",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「……人。」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「啊？听不到你说什么。」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「非常感谢您救了我，喵巴尔大人！！！」",
                "旁恩先生似乎是自暴自弃了，终于还是说出口。这些家伙到底在这种地方做什么啊。",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「喵哈哈哈！！很好！喵哈哈哈哈！！」",
                "我开始有些明白小动物之间强者为尊的逻辑了，不过其实我也差不多。"
            },
            new string[] { // ４９
                "<size=28><line-height=15><color=#FFFFFF><b>　团员\n\n</b></color></line-height></size>「报、报告！背叛者喵巴尔一行与达尔·阿萨特·普尔大人以及旁恩·戈尔·格罗斯大人的战斗结束了。」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「结果呢？」",
                "<size=28><line-height=15><color=#FFFFFF><b>　团员\n\n</b></color></line-height></size>「这、这个……」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「快说！」",
                "<size=28><line-height=15><color=#FFFFFF><b>　团员\n\n</b></color></line-height></size>「根据报告……达尔大人和旁恩大人输了……那个……宝玉也……被夺走了！」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「什么！」",
                "<size=28><line-height=15><color=#FFFFFF><b>　团员\n\n</b></color></line-height></size>「哇啊啊啊！！」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「手持我赐予的宝玉，竟然还输了？……那两个废物死了吗？」",
                "<size=28><line-height=15><color=#FFFFFF><b>　团员\n\n</b></color></line-height></size>「废物……是指？」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「不就是达尔和旁恩吗！这都听不出来不如捏碎你算了！！」",
                "<size=28><line-height=15><color=#FFFFFF><b>　团员\n\n</b></color></line-height></size>「哇啊啊啊！！」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「快说！」",
                "<size=28><line-height=15><color=#FFFFFF><b>　团员\n\n</b></color></line-height></size>「他、他们两位好像被喵巴尔俘虏了，现在……他们在一起行动呢……」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「不光宝玉被夺走，如此丢人还有脸活着！？厚颜无耻！！」",
                "<size=28><line-height=15><color=#FFFFFF><b>　团员\n\n</b></color></line-height></size>「……」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「……呵呵呵，算了。既然他们要来找我，倒也正好……」",
                "<size=28><line-height=15><color=#FFFFFF><b>　团员\n\n</b></color></line-height></size>「……」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「……你要在那里站到什么时候？」",
                "<size=28><line-height=15><color=#FFFFFF><b>　团员\n\n</b></color></line-height></size>「呃……没有，我……」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「怎么，还有事情要报告？」",
                "<size=28><line-height=15><color=#FFFFFF><b>　团员\n\n</b></color></line-height></size>「不是……我只是腿软了……」"
            }
        );

        // Chapters 50 to 60, the only call with eleven row arrays, so this table is 11 by 100
        // while the other five are 10 by 100. Row k holds chapter 50 + k, and row 10 is chapter
        // 60. With 52 entries, chapter 60 is the fullest row in all six tables, leaving columns 52
        // to 99 empty. So the width of 100 truncates nothing anywhere. Its last entry has no
        // speaker header and instead opens with leading ideographic spaces and a size-48 tag.
        Story_Text6 = MakeTextTable(100,
            new string[] { // ５０
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「喵巴尔，什么时候才能放过我们啊？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「本喵怎么知道。是这家伙要带着你们的啊。」",
                "喵先生满脸嫌麻烦的表情看着我，意思是要由我来说明吧。",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「放心吧。我没想把你们怎么样。」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「那为什么非得带着我们呢！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「哎呀哎呀，都说不会把你们怎么样了，就老老实实跟着吧。」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「唉！我猜肯定是想拿我们做人质跟团长交涉吧，没用的。」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「说得没错，事已至此，我们已经没有价值了。」",
                "他们两人似乎已经有所觉悟了。这也是理所当然的，毕竟失败了好几次，贵重的宝玉也被夺走。",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「干脆拜托团长亲手解决我好了……如此丢脸我已经不想活下去了！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「哈？别开玩笑了，旁恩！我才不要再回去！我决定脱离界贼团专职打柏青哥！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「你在说什么啊，达尔！你竟然要背叛团长……」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「好了好了！不准吵架。」"
            },
            new string[] { // ５１
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「哎，你到底怎么想的？达尔刚刚也说过，你想用他们两个做人质跟团长交涉毫无意义哦。」",
                "喵先生压低声音悄悄询问我。",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「我没想过要那么做啊。」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「那你干嘛带着他们？」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「为了保护他们两个啊。」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「保护？为什么要保护敌人啊！」",
                "还是坦白跟喵先生讲出自己的想法比较好吧，反正我原本也打算如此。",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「输给我们好几次，宝玉又被夺走，团长先生肯定不会原谅他们吧？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「那当然，团长非常严厉的。」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「可是他们两个已经没有任何力量，根本没办法逃离界贼团。」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「也就是说，即使达尔那家伙没有返回界贼团，也早晚会被抓住吧。」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「希望能得到团长亲手制裁的旁恩先生，以及希望能逃离界贼团的达尔先生，似乎无论如何都很难善终呢。」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「所以你就要保护这些原本要攻打自己世界的敌人吗！也太滥好人了吧！」",
                "喵先生完全呆住了，可是我觉得他好像有点开心，是错觉吗？",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「不过啊，就算你想保护他们，要是无法战胜团长也没用哦。」",
                "正如喵先生所说，我和喵先生也跟那两个人一样没有退路。如果输给团长先生，我、喵先生以及这个世界全部都会完蛋。",
                "无论如何都必须获胜。不过好困扰啊，这样下去真的能战胜团长吗？"
            },
            new string[] { // ５２
                "<size=28><line-height=15><color=#FFFFFF><b>　团员\n\n</b></color></line-height></size>「去死！！你们这些背叛者！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔<color=#FFFFFF>·<color=#33E57A>旁恩\n\n</b></color></line-height></size>「「呜哇啊啊啊！！！」」",
                "讨厌的界贼团残党朝达尔先生和旁恩先生发动了袭击。可恶，竟然对这么可爱的小动物出手……",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「嘿！」",
                "<size=28><line-height=15><color=#FFFFFF><b>　团员\n\n</b></color></line-height></size>「呃啊啊啊！！」",
                "我打晕背后到处破绽的残党，用宝玉夺取了他们的能力。我现在已经对这套流程非常熟悉。",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「你们两个没事吧？」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「我、我还以为死定了……」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「谢、谢谢你救了我……可我们明明是敌人啊，你为什么……」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「喵哈哈哈！这家伙就是那种人啦。你们这些成天作恶的家伙是不会懂的。」",
                "不知为何喵先生的语气有点得意，他自己明明也成天作恶。他还是老样子，无视自己的问题。",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「谢谢，也许我应该转变一下对你的看法。」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「哼！我开始有点明白喵巴尔为什么会变了。」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「什么？你很少这么坦率啊。」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「吵死了，喵巴尔！先说清楚，我可还没有认可你！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「没错！跟你早晚要做个了结！」"
            },
            new string[] { // ５３
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「喂，喵巴尔！那是什么？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「啊？这是这个世界的食物，叫猫罐头。」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「猫罐头……名字听起来很可疑啊。我尝尝……」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「也给我尝尝啊！」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「你们干嘛！还给本喵！」",
                "他们为着猫罐头争夺个不停。不过……",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「怎么回事……」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「呜哇！好难吃！！你天天就吃这个吗？」",
                "想也知道会是这个反应，毕竟猫罐头是给猫吃的。喵先生姑且不说，肯定不会合另外两人的胃口。",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「你们两个……擅自偷吃，还对本喵的猫罐头恶言相向！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「好啦好啦，这个世界除了猫罐头还有很多好吃的东西！肯定也会有他们两个喜欢的。」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「哦……？好期待啊！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「跟那个难吃的猫罐头不会有多大区别啦，达尔。根本没必要期待！」"
            },
            new string[] { // ５４
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「喵巴尔，你竟然吃得下去那么难吃的东西……」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「别说东西难吃啊，旁恩！明明是你那没用的舌头无法分辨特别宠物白金晚膳的味道！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「喵巴尔啊……宠物是指猫吗？你也堕落了啊。」",
                "喵先生似乎相当喜欢猫罐头，竟然能记住那么长的商品名。这样说好像不太好……不过似乎大脑空空的达尔先生竟然知道宠物的意思，实在令我惊讶。",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「你们似乎很愉快啊……」",
                "<size=28><line-height=15><color=#FF0000><b>　少女<color=#FFFFFF>·<color=#43a9ff>喵巴尔<color=#FFFFFF>·<color=#FF8212>达尔<color=#FFFFFF>·<color=#33E57A>旁恩\n\n</b></color></line-height></size>「「「「！？」」」」",
                "团长先生不知何时站到了达尔先生和旁恩先生的背后。",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「团、团长……」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「白痴！快逃啊！！！」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「你们的无能程度实在令人震惊。」",
                "我来不及跑过去救援，团长先生已经拎起了他们两个。",
                "<size=28><line-height=15><color=#FF8212><b>　达尔<color=#FFFFFF>·<color=#33E57A>旁恩\n\n</b></color></line-height></size>「「呜啊啊啊啊啊！！！！」」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「就这样捏死你们实在轻而易举，不过我可以再给你们一次立功的机会。」",
                "到底怎么回事？团长先生贯穿两人的伤口瞬间恢复，那里散发出可疑的光芒。",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「啧！糟糕！团长把宝玉放进他们身体里了！要用他们干什么啊！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔<color=#FFFFFF>·<color=#33E57A>旁恩\n\n</b></color></line-height></size>「「呜呜呜……呃啊啊啊啊啊！！」」",
                "宝玉的光芒越发明亮，他们两个发出野兽般的咆哮。",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「身为我的部下，这是给你们的最后一个任务。杀掉背叛者喵巴尔和那个小丫头！！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「呃……达尔先生……？旁恩先生……？」",
                "<size=28><line-height=15><color=#FF8212><b>　ダル<color=#FFFFFF>·<color=#33E57A>旁恩\n\n</b></color></line-height></size>「「嗷嗷嗷嗷嗷嗷……」」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「他们好像听不到……搞不懂那是什么宝玉，不过只能上了！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「可是喵先生，他们两个……」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「现在可不是闲聊的时候！」"
            },
            new string[] { // ５５
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「啊！！」",
                "不行，实在搞不定。以前也发生过同样的状况，那时候是靠喵先生的语言战术撑过去的。",
                "这次他们的实力不但比上次更强，对话也毫无反应。而且即使运气不错攻击顺利命中了，他们也会像丧尸一样立刻爬起来，到底要怎么阻止他们啊……",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「请等等！达尔先生！旁恩先生！」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔<color=#FFFFFF>·<color=#33E57A>旁恩\n\n</b></color></line-height></size>「「呜……呜呜呜呜……」」",
                "他们两人突然停止行动，痛苦挣扎起来。",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「喂！你们俩！！快清醒过来！竟然对本喵这个救命恩人发动攻击！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「趁现在，喵巴尔……」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「什么？」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「呜……趁现在杀死我们！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「你在说什么啊……达尔先生」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「快动手！宝玉失控了……我们很快就压制不住了！快动手！！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「什么快动手……我怎么可能下得了手！」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「啧！团长真能给人找麻烦……」",
                "不知何时，团长先生的身影已经消失了。",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「你们在做什么啊！！可恶！我要压制不住了！会怎样我可不知道哦！！」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「你们！振作一点！！」",
                "他们两个没有回答喵先生的呼唤。",
                "<size=28><line-height=15><color=#FF8212><b>　达尔<color=#FFFFFF>·<color=#33E57A>旁恩\n\n</b></color></line-height></size>「「哦哦哦哦哦哦哦哦！！！」」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「喵先生！他们两个的身体……！」",
                "体内的宝玉在散发光芒……或者说，散发出闪电般的光芒。闪电在两人之间来回激荡数次，开始响起巨大的雷鸣声。",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「骗人的吧……宝玉……在共鸣……」",
                "我好不容易才听清楚喵先生的话语。宝玉在共鸣？我已经连眼睛都睁不开了。",
                "呜哦哦哦哦哦哦哦哦哦嗯！！！！",
                "巨大的雷鸣声终于平息下来，而我眼前的两人……",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「这实在……太夸张了吧……」",
                "已经合二为一，变成１头巨大的怪物。"
            },
            new string[] { // ５６
                "<size=28><line-height=15><color=#E8EF21><b>　合成兽\n\n</b></color></line-height></size>「呀啊啊啊啊啊啊啊啊啊啊！！！」",
                "别说打倒对方了，我和喵先生只顾着逃命才能勉强活下来。",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「喵先生！你还好吗？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「本喵看起来像很好吗！你也别顾着担心别人了！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「可是……」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「听好，这是最后的手段！向本喵发誓！」",
                "发誓……？都这种时候了，你在胡说什么啊……",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「我们来使用共斗宝玉！本喵再说一次，要想这个宝玉发挥效果，双方的目的必须一致！否则我们两个都会死掉！切记！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「可是，要杀掉达尔先生和旁恩先生我实在……」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「你还不明白吗！他们希望如此！你刚刚不是也听到了吗！唯有这样才能让他们不再受罪！」",
                "他们两个确实拜托过我动手。可是……他们现在也在受宝玉的折磨。而且要是我们输了，这怪物一定会从高塔下去袭击人类。",
                "那样的话世界就会毁灭，达尔先生和旁恩先生也会永远受到宝玉的痛苦折磨。",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「我明白了，喵先生，把宝玉交给我吧。」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「听好！我们的目的是破坏那块宝玉，将他们两个从痛苦中解救出来！」",
                "这是必须下定决心的时候了。我们有责任将达尔先生和旁恩先生从痛苦中解救出来。"
            },
            new string[] { // ５７
                "啪！！！",
                "共斗宝玉的效果相当强大。我和喵先生瞄准怪物胸口散发着光芒的宝玉全力发动攻击，宝玉伴随着巨大的声响碎掉了。",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「趁现在！夺取力量！！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「了解！」",
                "失去宝玉的怪物身体渐渐崩溃，最后变成达尔先生和旁恩先生倒下了。",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「达尔先生！旁恩先生！！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「呜……」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「呼啊……呼啊……」",
                "太好了……他们似乎还活着。",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「二位……抱歉……」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「给你们……添麻烦了……」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「得了吧。你俩给本喵不知添过多少次麻烦了。」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「你们两个还活着真是太好了……」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「啊哈哈哈……你在为我们掉眼泪吗？」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「你真是个怪人啊……我们明明是敌人……」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「什么敌人……你们应该已经不想再跟我们战斗了……现在你们是我的朋友啊。」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「喵哈哈哈！！竟然说他们是朋友……你也是个好事之徒啊！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「顺带一说，喵先生很早以前开始就是我的朋友咯。」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「什么！谁是你的朋友啊！别擅自决定！」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「朋友吗……啊啊，我也好想尝尝这个世界的美味食物……」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「这个嘛……我想吃美味的肉……」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「等这场战斗结束我请你们吃。毕竟只给喵先生猫罐头很不公平。」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「……」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「……小丫头，真的非常感谢……还是第一次有人这样对待我们……」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「……一定要活下去哦。团长真的很强……但你绝对不要输……」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「你们在说什么啊？好像交代遗言一样……」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「……答应我！绝对要赢……」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「好、好的……」",
                "<size=28><line-height=15><color=#FF8212><b>　达尔\n\n</b></color></line-height></size>「啊哈哈……那就好……喵巴尔！我还是很讨厌你……不过你可不能眼睁睁看着这个小丫头被杀掉哦……」",
                "<size=28><line-height=15><color=#33E57A><b>　旁恩\n\n</b></color></line-height></size>「拜托你了……喵巴尔…」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「就算你们不说，本喵也会帮她的。」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「喵先生？」",
                "我偷偷看向喵先生，他的表情不像平时说话那样自信满满，反而有点寂寞。当我再次看向达尔先生和旁恩先生……",
                "他们两个的身影已经消失不见。"
            },
            new string[] { // ５８
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「呜……呜呜……」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「你到底要哭到什么时候啊！会害本喵也心情忧郁的，别哭了！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「可、可是……呜……达尔先生和…旁恩先生……呜……呜哇啊啊啊嗯！！」",
                "<size=28><line-height=15><color=#FFFFFF><b>　团员\n\n</b></color></line-height></size>「呜哇啊啊啊！！」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「啊～好烦！哭着怎么战斗啊！到底是哭还是战斗！不对，必须战斗！别哭了，立刻！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「……喵先生不难过吗？你们关系明明那么好……呜呜……」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「你是白痴吗！关系哪里好了？那两个聒噪的家伙不在反而清净！喵哈哈哈！！」",
                "我是故意气喵先生的，他不可能不难过。",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「光顾着难过，就没办法保护你了……虽然很麻烦，毕竟是他们最后拜托本喵的事情。」",
                "喵先生……说得也是，我也跟他们约好了绝对要赢。",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「……喵先生保护我？明明是我保护你吧？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「啊？你哭个没完能保护本喵吗？」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「喵先生，一起去打倒团长先生吧！」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「喵哈哈哈！！你总算恢复平时的精神了！」"
            },
            new string[] { // ５９
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「真没想到你们能打败他们两个融和的怪物。即使用了宝玉，废物仍旧是废物啊……」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「你出来了啊！团长！不！贝诺姆！！你把部下当成什么啊！」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「部下？我团不需要废物，也不需要你这种背叛者。」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「啧！没想到你是这种混蛋。真想狠狠揍在你手底下工作时候的本喵一拳！」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「小丫头，你似乎很有潜力。竟然能夺走喵巴尔的宝玉，击退那么多我的部下来到这里。小丫头，你立刻杀了喵巴尔，就可以加入界贼团做我的部下了。」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「我拒绝。达尔先生和旁恩先生都是我的朋友，当然还有喵先生！折磨我朋友的人，我一定要打倒！」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「喵哈哈哈！！贝诺姆！你脑子有问题吧？她怎么可能去做你的部下！」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「愚蠢……乖乖听我的话明明就不用死了……既然如此……你们就以死谢罪吧！」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「怎么回事？贝诺姆呢……」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「喵先生！那道光！……１、２、３……９？莫非团长先生用了９个宝玉……？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「冷静点！想也知道他会那么做……总算要做个了结了！绝对不能大意哦！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「唉……９个……喵先生快藏到我身后！小心别受伤！」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「喂喂喂……别在这种时候说扫兴的话啊！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「好啦好啦，开个玩笑嘛。一起打倒团长先生吧！」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「这次要从一开始就全力以赴！用共斗宝玉吧！目标……就不用说了吧？」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「当然！」"
            },
            new string[] { // ６０
                "啪！！",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「呼啊……呼啊……」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「这是第８个了！喵哈哈哈！如何啊，贝诺姆！你珍之重之的宝玉只剩下最后１个咯。」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「可恶……你们怎么如此难缠……」",
                "正如团长所说，我和喵先生原本不可能战胜同时使用９个宝玉的团长。",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「喵哈哈哈！！白痴的是你！你交给那两个家伙的宝玉，效果是随着使用者的想法强烈程度增加的。」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「你肯定不知道吧。毕竟团长先生不需要共斗……你不肯给予信任，只凭借自己的力量支配他人，这就是你的败因！」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「别开玩笑了！！输给持有区区２个宝玉的你们……我怎么能允许那种事情发生！！」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「能说出这种话就知道你输定了。这可不是宝玉数量的问题！而是你输给了本喵和这家伙的信念！」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「闭嘴闭嘴闭嘴！！我不可能输给你们！！」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「啧！那就试试看吧！」",
                "咣当咣当咣当！！！",
                "高塔突然剧烈摇晃起来。",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「喵先生！这座塔！！」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「什么！？没想到这座塔竟然是靠宝玉的力量建造的……」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「哈哈哈哈！！！无论如何……你们俩是完蛋了！！」",
                "相当不妙啊。如果高塔现在崩塌，我和喵先生都会摔落地面的。必须立刻想办法离开。",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「不过要是不能亲手杀掉你们，我实在咽不下这口气。」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「团长先生！做个了结吧！！」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「去死吧！！！！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女<color=#FFFFFF>·<color=#43a9ff>喵巴尔\n\n</b></color></line-height></size>「「上吧！！！！」」",
                "啪————！！",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「呜啊啊啊啊啊！！！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「太好了！我们赢了，喵先生！」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「白痴！宝玉虽然破坏了，但是贝诺姆还想逃回原本的世界！赶快夺取他的力量！」",
                "<size=28><line-height=15><color=#F25FFF><b>　贝诺姆团长\n\n</b></color></line-height></size>「不、不要啊啊啊啊啊啊！！！！我的、我的力量啊啊啊啊啊！！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女<color=#FFFFFF>·<color=#43a9ff>喵巴尔\n\n</b></color></line-height></size>「「……」」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「……这次真的赢了吧？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「嗯……虽然贝诺姆逃回了原本的世界，不过他已经失去全部力量，什么都做不了了。」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「太好了……总算赢了呢！」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「现在可不是高兴的时候！再不赶快下去，我们俩也会完蛋的！」",
                "―――――",
                "―――――",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「喵先生！我去购物发现出了新的猫罐头哦！」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「哇！！宠物特别晚膳狂野版！！！这不是正适合狂野的本喵吗！」",
                "自称狂野小猫咪的喵先生一如既往地沉迷于猫罐头。我和喵先生正在曾经出现过高塔的小山丘上玩耍。",
                "贝诺姆界贼团来袭时那座高塔已经不见了。那时候我们急忙冲下高塔，刚刚到达地面，高塔就崩坏了。",
                "毕竟那座高塔原本就是通过宝玉的力量建造出来的，连瓦砾也消散在空中，没有给地面造成任何损害。",
                "我们回到村子里，一切都那么平和，那座高塔仿佛幻梦一场。虽然这个小山丘距离村子稍微有些距离……可是那座塔那么高大，怎么会没人看到呢……",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「哇啊！这个超好吃！！以后都不吃白金版了！从今天开始本喵要吃狂野版！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「好的好的，你喜欢就好。」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「……干嘛啊，你还在闹别扭？」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「没有闹别扭……可是我明明辛苦拯救了世界，可是回来之后大家却说”你跑到哪里去偷懒了好几天啊！晚饭没你的份！”，不觉得很过分吗？」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「喵哈哈哈！！那是因为你平时就是偷懒惯犯吧！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「连喵先生都欺负我……」",
                "<size=28><line-height=15><color=#43a9ff><b>　喵巴尔\n\n</b></color></line-height></size>「但是啊，你确确实实拯救了世界。还有这个狂野版猫罐头也是你的功劳！你拯救世界也不是为了炫耀吧？有本喵和你心里知道就好啦！」",
                "<size=28><line-height=15><color=#FF0000><b>　少女\n\n</b></color></line-height></size>「喵先生……」",
                "喵先生的表情极为温柔。啊，对了对了。忘记宝玉的事情了。现在２块共斗宝玉都交给喵先生保管了，毕竟分别保管那东西实在太危险了。",
                "另外，喵先生最开始拿着的吸收宝玉――名字是我随便起的――则由我保管。因为我担心还给喵先生他会变成大怪物。",
                "就这样，本世界实力最强大的我……",
                "小心翼翼控制着不要发动那巨大的力量，辛苦地生活在村子里。",
                "　　　　　　 <size=48>完结"
            }
        );
    }

    /// <summary>
    /// Copies a jagged set of rows into a rectangular rows.Length by columnCount array, so callers
    /// can index [row, column] without checking each row's own length. The params parameter lets
    /// each chapter be passed as a separate argument, and argument order becomes row order. Passing
    /// zero rows yields an empty 0 by columnCount table. A null row throws NullReferenceException
    /// when its Length is read, and a negative columnCount makes the allocation throw
    /// OverflowException.
    /// </summary>
    private static string[,] MakeTextTable(int columnCount, params string[][] rows) {
        // A new string array starts with every cell null. The loops below write all rows.Length ×
        // columnCount cells, so after the method none is left null unless a source entry was
        // itself null. With width 100, Story_Text through Story_Text5 each get 10 × 100 = 1000
        // cells and Story_Text6 gets 11 × 100 = 1100.
        string[,] table = new string[rows.Length, columnCount];
        // Rows keep the order of the arguments, so the chapter passed k-th after columnCount
        // becomes row k. Inserting or removing a chapter array shifts every later row by one,
        // which changes which title in StoryTitle lines up with which row.
        for (int row = 0; row < rows.Length; row++) {
            // The loop runs over all columnCount columns, not over the row's own length, so short
            // rows get padded. A row longer than columnCount loses its extra entries without any
            // error: with width 100, a 105-line row would keep entries 0 to 99 and drop 100 to
            // 104.
            for (int column = 0; column < columnCount; column++) {
                // Cells past the end of a row's source array get string.Empty instead of null, so
                // reading past a chapter's last line returns an empty string. For example, chapter
                // 5 has four lines, so table[5, 0] to table[5, 3] hold text and table[5, 4] to
                // table[5, 99] hold string.Empty. An entry that is itself "" inside a chapter
                // would look exactly like this padding. string.Empty is one shared instance, so
                // the padding fills array slots without creating new strings.
                table[row, column] = column < rows[row].Length ? rows[row][column] : string.Empty;
            }
        }
        // Returns the array allocated in this call. Each call builds its own table, so the six
        // story fields never share storage, and replacing one does not affect the others.
        return table;
    }
}
