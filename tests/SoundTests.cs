/*
 * Drives the sound singleton through a launched game and checks each audio source it owns:
 * background music switching, layered one-shot effects, the single looping effect and its
 * fade-out, then mute and fades.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SoundTests : GameTest
{
    SoundManager Sound => SingletonMonoBehaviour<SoundManager>.Instance;
    // Added in Awake: BGM loop, BGM intro, looping SE, then six one-shot SE sources.
    AudioSource[] Sources => Sound.GetComponents<AudioSource>();
    /// <summary>
    /// Skips the first three sources so only the six one-shot sources are searched.
    /// </summary>
    float[] SEVolumes(EN_SE_SYSTEM se) => Sources.Skip(3).Where(s => s.isPlaying && s.clip.name == se.ToString()).Select(s => s.volume).ToArray();

    [Fact]
    public void BgmSwitchesAndTheSameRequestKeepsPlaying()
    {
        Launch();
        Assert.Equal("BGM_OPENING", Sources[0].clip.name);
        Sound.PlayBGM(EN_BGM_KIND.BGM_MAIN);
        Assert.Equal("BGM_MAIN", Sources[0].clip.name);
        // The log is cleared so the next check sees only output from the repeated request; no
        // sound line means the track was not restarted.
        Out.GetStringBuilder().Clear();
        Sound.PlayBGM(EN_BGM_KIND.BGM_MAIN);
        Assert.DoesNotContain("[sound]", Out.ToString());
        Assert.Equal(EN_BGM_KIND.BGM_MAIN, Sound.GetPlayBGM());
    }

    [Fact]
    public void LayeredCopiesOfAnSeAreQuieterAndASeventhIsDropped()
    {
        Launch();
        for (int i = 0; i < 4; i++) Sound.PlaySE(EN_SE_SYSTEM.SE_JUMP);
        // Each further copy of the same effect starts quieter: 0.5, 0.25, 0.1, then 0.0025.
        Assert.Equal(new[] { 0.5f, 0.25f, 0.1f, 0.0025f }, SEVolumes(EN_SE_SYSTEM.SE_JUMP));
        // The call with true adds no fifth copy.
        Sound.PlaySE(EN_SE_SYSTEM.SE_JUMP, true);
        Assert.Equal(4, SEVolumes(EN_SE_SYSTEM.SE_JUMP).Length);
        Sound.PlaySE(EN_SE_SYSTEM.SE_DAMAGE);
        Sound.PlaySE(EN_SE_SYSTEM.SE_DAMAGE);
        // Four jump copies plus two damage copies fill all six one-shot sources, so this seventh
        // request gets none.
        Sound.PlaySE(EN_SE_SYSTEM.SE_ITEM_GET);
        Assert.Empty(SEVolumes(EN_SE_SYSTEM.SE_ITEM_GET));
    }

    [Fact]
    public void LoopingSeIsSingleAndStopsAfterFiveFrames()
    {
        Launch();
        Sound.PlaySE_Loop(EN_SE_SYSTEM.SE_CHIRIN);
        // A second loop request is ignored while one is already playing.
        Sound.PlaySE_Loop(EN_SE_SYSTEM.SE_JUMP);
        Assert.Equal("SE_CHIRIN", Sources[2].clip.name);
        Sound.StopSE_Loop();
        for (int i = 0; i < 4; i++) Engine.Step();
        Assert.True(Sources[2].isPlaying);
        // 0.5/16 is 0.5 halved four times, once per stepped frame.
        Assert.Equal(0.5f / 16, Sources[2].volume, 4);
        Engine.Step();
        Assert.False(Sources[2].isPlaying);
    }

    [Fact]
    public void MuteReachesEverySourceAndFadesMoveTheBgmVolume()
    {
        Launch();
        Sound.SoundMute(true);
        Assert.All(Sources, s => Assert.True(s.mute));
        Sound.BGMFadeOut(1f);
        Do("wait 1.1");
        Assert.Equal(0f, Sources[0].volume);
        Sound.BGMFadeIn(1f);
        Do("wait 1.1");
        // Checks the stored setting, not the source volume, after the fade-in.
        Assert.Equal(0.5f, Sound.volume.BGM);
    }
}
