/*
 * Keeps one persistent audio player for the game: music on a looping source plus a non-looping
 * intro source, looped effects on their own source, and short effects spread over a pool of six
 * sources. Awake discards any duplicate instance, creates the sources and applies the SoundVolume
 * settings. Update then advances the per-frame work: ducking, the looped-effect fade and volume
 * changes queued by other scripts. Volume setters keep SoundVolume and the sources in step, with
 * OriSEVol as the base from which each short effect's volume is scaled. Fades use DOTween and
 * write the stored music setting as they run.
 */
using com.norriria.gameworks;
using UnityEngine;

/// <summary>
/// Serializable so the settings appear in the Inspector; Init returns them to their defaults of 0.5
/// and unmuted.
/// </summary>
[System.Serializable]
public class SoundVolume
{
    public bool Mute;
    public float BGM = 0.5f;
    public float SE = 0.5f;

    public void Init()
    {
        BGM = 0.5f;
        SE = 0.5f;
        Mute = false;
    }
}


public class SoundManager : SingletonMonoBehaviour<SoundManager>
{
    public SoundVolume volume = new SoundVolume();

    private AudioSource BGMLoopsource;
    private AudioSource BGMIntrosource;
    private AudioSource[] SEsources = new AudioSource[6];
    private AudioSource SELoopsource;

    public AudioClip[] BGM;
    public AudioClip[] SE_System;

    [HideInInspector]
    public float gOrgSEVol;
    [HideInInspector]
    public float gOrgBGMVol;
    /// <summary>
    /// These fields let other scripts queue a volume change: set gChgBGMVol and gChgSEVol, then
    /// gboChgVolume, and the next Update applies them once.
    /// </summary>
    [HideInInspector]
    public float gChgSEVol;
    [HideInInspector]
    public float gChgBGMVol;
    [HideInInspector]
    public bool gboChgVolume;
    /// <summary>
    /// Base effect volume before per-clip scaling, kept equal to the last value passed to
    /// SEVolumeChange.
    /// </summary>
    private float OriSEVol;

    private bool DackingFadeOutFlg;
    private bool DackingFadeInFlg;
    /// <summary>
    /// Frame counter shared by fade-out and fade-in ducking.
    /// </summary>
    private int DackingCt;

    private bool LoopAudioStopFlg;
    /// <summary>
    /// Frames left in the looped-effect fade started by StopSE_Loop.
    /// </summary>
    private int LoopAudioStopCt;

    private int LastBGMNo = -1;
    private EN_BGM_KIND NowPlayBGM;

    void Awake()
    {
        // A second copy destroys its whole GameObject and returns before creating any sources.
        if (this != SoundManager.Instance)
        {
            Destroy(this.gameObject);
            return;
        }

        // DontDestroyOnLoad on the component keeps its GameObject, and so the sources added below,
        // alive across scene loads.
        DontDestroyOnLoad(this);

        BGMLoopsource = gameObject.AddComponent<AudioSource>();
        BGMLoopsource.loop = true;
        BGMIntrosource = gameObject.AddComponent<AudioSource>();
        BGMIntrosource.loop = false;

        SELoopsource = gameObject.AddComponent<AudioSource>();
        SELoopsource.loop = true;

        for (int i = 0; i < SEsources.Length; i++)
        {
            SEsources[i] = gameObject.AddComponent<AudioSource>();
        }

        // Pushes the serialized settings into the new sources and records them as the original
        // volumes.
        BGMVolumeChange(volume.BGM);
        SEVolumeChange(volume.SE);

        OriSEVol = volume.SE;

        gOrgSEVol = volume.SE;
        gOrgBGMVol = volume.BGM;


        DackingFadeOutFlg = false;
        DackingFadeInFlg = false;
        DackingCt = 0;

        LoopAudioStopFlg = false;
        LoopAudioStopCt = 0;
    }

    void Update()
    {
        // Replays track LastBGMNo whenever the loop source has stopped, unless it is -1.
        if (!BGMLoopsource.isPlaying && LastBGMNo != -1)
        {
            PlayBGM(LastBGMNo);
        }

        if (DackingFadeOutFlg)
        {
            // Each active frame scales music by 0.8, and the flag clears once the counter reaches
            // 2; 1.25 below is the reciprocal, so the same number of frames each way restores the
            // level, e.g. 0.8^3 × 1.25^3 = 1.
            BGMLoopsource.volume *= 0.8f;
            BGMIntrosource.volume *= 0.8f;

            if (DackingCt >= 2)
            {
                DackingFadeOutFlg = false;
            }
            DackingCt++;
        }

        if (DackingFadeInFlg)
        {
            BGMLoopsource.volume *= 1.25f;
            BGMIntrosource.volume *= 1.25f;

            if (DackingCt >= 2)
            {
                DackingFadeInFlg = false;
            }
            DackingCt++;
        }

        if (LoopAudioStopFlg)
        {
            // StopSE_Loop sets 5, so the frames at 4, 3, 2 and 1 halve the volume, leaving 1/16 of
            // it, and the fifth frame stops the source.
            LoopAudioStopCt--;
            if (LoopAudioStopCt == 0)
            {
                SELoopsource.Stop();
                LoopAudioStopFlg = false;
            }
            else
            {
                SELoopsource.volume *= 0.5f;
            }
        }

        if (gboChgVolume == true)
        {
            // Cleared first so the queued change is applied once; the setters also update
            // SoundVolume and OriSEVol.
            gboChgVolume = false;
            this.BGMVolumeChange(gChgBGMVol);
            this.SEVolumeChange(gChgSEVol);
        }
    }

    /// <summary>
    /// Mutes all nine sources without changing their volumes, so unmuting restores the earlier
    /// levels.
    /// </summary>
    public void SoundMute(bool bo)
    {
        volume.Mute = bo;
        BGMIntrosource.mute = volume.Mute;
        BGMLoopsource.mute = volume.Mute;
        SELoopsource.mute = volume.Mute;
        foreach (AudioSource audio in SEsources)
        {
            audio.mute = volume.Mute;
        }
    }
    public void BGMVolumeChange(float vol)
    {
        volume.BGM = vol;
        BGMLoopsource.volume = volume.BGM;
        BGMIntrosource.volume = volume.BGM;
    }

    /// <summary>
    /// Resets every pooled source to the new level, dropping any per-clip scaling from AudioSEPlay,
    /// and makes it the base for later effects.
    /// </summary>
    public void SEVolumeChange(float vol)
    {
        volume.SE = vol;
        foreach (AudioSource audio in SEsources)
        {
            audio.volume = volume.SE;
        }

        SELoopsource.volume = volume.SE;
        OriSEVol = vol;
    }

    public EN_BGM_KIND GetPlayBGM()
    {
        return NowPlayBGM;
    }

    public void PlayBGM(EN_BGM_KIND bgm_no)
    {
        // Only this overload records NowPlayBGM, so GetPlayBGM does not reflect tracks started by
        // index.
        NowPlayBGM = bgm_no;
        PlayBGM((int)bgm_no);
    }

    public void PlayBGM(int index)
    {
        // An out-of-range index is ignored, and asking for the clip already on the loop source
        // returns too, so that track is not restarted.
        if (0 > index || BGM.Length <= index)
        {
            return;
        }
        if(BGMLoopsource.clip == BGM[index])
        {
            return;
        }

        StopBGM();

        BGMLoopsource.clip = BGM[index];
        BGMLoopsource.Play();
    }

    public void PlayBGM_NON_LOOP( EN_BGM_KIND bgm_no)
    {
        PlayBGM_NON_LOOP((int)bgm_no);
    }

    public void PlayBGM_NON_LOOP(int index)
    {
        if (0 > index || BGM.Length <= index)
        {
            return;
        }

        StopBGM();

        // Plays on the non-looping intro source, so the track plays once instead of repeating.
        BGMIntrosource.clip = BGM[index];
        BGMIntrosource.Play();
    }

    public void PlayBGMIntroLoop(int introPart, int loopPart)
    {
        if (BGMIntrosource.clip == BGM[introPart] &&
            BGMLoopsource.clip == BGM[loopPart])
        {
            return;
        }

        StopBGM();

        BGMIntrosource.clip = BGM[introPart];
        BGMLoopsource.clip = BGM[loopPart];

        // Both starts are scheduled on the audio DSP clock rather than started with Play, so the
        // handover does not depend on frame timing; the loop starts 0.007 s before the intro's
        // length, e.g. a 12.5 s intro puts it at start + 12.493 s.
        double start = AudioSettings.dspTime;
        BGMIntrosource.PlayScheduled(start);
        BGMLoopsource.PlayScheduled(start + BGM[introPart].length - 0.007f);
    }

    public void StopBGM()
    {
        // Only a playing source is stopped and has its clip cleared; a source that is not playing
        // keeps its clip.
        if (BGMLoopsource.isPlaying)
        {
            BGMLoopsource.Stop();
            BGMLoopsource.clip = null;
        }

        if (BGMIntrosource.isPlaying)
        {
            BGMIntrosource.Stop();
            BGMIntrosource.clip = null;
        }
    }

    public void PauseBGM()
    {
        if (BGMLoopsource.isPlaying)
        {
            BGMLoopsource.Pause();
        }
        if (BGMIntrosource.isPlaying)
        {
            BGMIntrosource.Pause();
        }
    }

    public void UnPauseBGM()
    {
        // Checks the clip rather than isPlaying, because a paused source reports isPlaying as
        // false.
        if (BGMLoopsource.clip != null)
        {
            BGMLoopsource.UnPause();
        }
        if (BGMIntrosource.clip != null)
        {
            BGMIntrosource.UnPause();
        }
    }


    public void PlaySE_Loop(EN_SE_SYSTEM se_no)
    {
        int index = (int)se_no;

        // Ignored while a looped effect is playing, including one fading out after StopSE_Loop; a
        // fresh start resets the volume that the fade halved.
        if (!SELoopsource.isPlaying)
        {
            SELoopsource.volume = volume.SE;
            SELoopsource.clip = SE_System[index];
            SELoopsource.Play();
        }
    }

    public void StopSE_Loop()
    {
        LoopAudioStopFlg = true;
        // Update counts this down, fading the source before it stops.
        LoopAudioStopCt = 5;
    }

    private void AudioSEPlay(int index, bool douji_non_flg)
    {
        AudioClip[] a;
        int douji_setu = 0;
        float vol = 1.0f;

        a = SE_System;

        if (0 > index || a.Length <= index)
        {
            return;
        }

        // With douji_non_flg, a copy of this clip that is already playing is restarted from the
        // beginning rather than layered.
        if (douji_non_flg == true)
        {
            for (int j = 0; j < SEsources.Length; j++)
            {
                // isPlaying is tested first, so the clip name of an idle source, whose clip may
                // still be null, is not read.
                if (SEsources[j].isPlaying && a[index].name.Equals(SEsources[j].clip.name))
                {
                    SEsources[j].Stop();
                    SEsources[j].Play();
                    return;
                }

            }
        }

        foreach (var audio in SEsources)
        {
            if (audio.isPlaying && a[index].name == audio.clip.name)
            {
                douji_setu++;

                if (douji_non_flg == true)
                {
                    audio.Stop();
                    audio.Play();
                    return;
                }
            }
        }


        // The more copies already playing, the quieter the new one: 0, 1, 2, and 3 or more give
        // 1.0, 0.5, 0.2 and 0.005 of OriSEVol, so with OriSEVol 0.5 a third copy plays at 0.1.
        if (douji_setu == 1)
        {
            vol = 0.5f;
        }
        else if (douji_setu == 2)
        {
            vol = 0.2f;
        }
        else if (douji_setu >= 3)
        {
            vol = 0.005f;
        }


        // The first idle source takes the clip; if all six are busy the effect is not played.
        for (int i = 0; i < SEsources.Length; i++)
        {
            if (!SEsources[i].isPlaying)
            {
                SEsources[i].clip = a[index];
                SEsources[i].volume = OriSEVol * vol;
                SEsources[i].Play();
                return;
            }
        }

    }


    /// <summary>
    /// The enum value is the index into SE_System; AudioSEPlay ignores out-of-range values.
    /// </summary>
    public void PlaySE(EN_SE_SYSTEM se_kind, bool douji_non_flg = false)
    {
        int index = (int)se_kind;
        AudioSEPlay(index, douji_non_flg);
    }

    public void BGMFadeOut(float tf)
    {
        // Both BGM sources follow the tween, and volume.BGM is overwritten too, so the stored
        // setting ends at 0 after a fade-out.
        DG.Tweening.DOTween.To(() => volume.BGM, num =>
        {
            BGMLoopsource.volume = BGMIntrosource.volume = volume.BGM = num;
        }, 0f, tf);
    }

    /// <summary>
    /// Fades up to a fixed 0.5 rather than the level before BGMFadeOut, so a setting of 0.8 that is
    /// faded out and back in ends at 0.5.
    /// </summary>
    public void BGMFadeIn(float tf)
    {
        DG.Tweening.DOTween.To(() => volume.BGM, num =>
        {
            BGMLoopsource.volume = BGMIntrosource.volume = volume.BGM = num;
        }, 0.5f, tf);
    }
}
