// Stand-in for SpriteStudio's animation root: plays named animations (frames, fps, user-data keys) by frame time and calls back on keys and on the end of a counted play.
using System;
using System.Collections.Generic;
using UnityEngine;

public class Script_SpriteStudio_Root : MonoBehaviour
{
    public enum PlayStyle
    {
        NO_CHANGE = -1,
    }

    [Serializable]
    public class Animation
    {
        public string Name;
        public int CountFrame = 1;
        public int FramePerSecond = 60;
        public int[] KeyFrame = new int[0];
        public int[] KeyValue = new int[0];
    }

    public List<Animation> TableAnimation = new List<Animation>();
    public int IndexAnimationStart = 0; // played at Start unless something was played before; -1 plays nothing
    public int TimesPlay = 1; // 0 loops; used when AnimationPlay gets -1
    public float RateSpeed = 1f;
    public bool FlagHideForce;
    public Script_SpriteStudio_ManagerDraw InstanceManagerDraw;
    public GameObject InstanceGameObjectControl;
    [NonSerialized] public Library_SpriteStudio.FunctionCallBackUserData FunctionUserData;
    [NonSerialized] public Library_SpriteStudio.FunctionCallBackPlayEnd FunctionPlayEnd;

    int indexAnimation = -1;
    bool flagPlaying;
    bool flagPlayed;
    float frameTime;
    int frameDone;
    int serialPlay;
    Library_SpriteStudio.Control.ColorBlendOverwrite colorBlend;

    public void AnimationAdd(string name, int frames, int fps, params (int frame, int value)[] keys)
    {
        Animation data = new Animation { Name = name, CountFrame = frames, FramePerSecond = fps, KeyFrame = new int[keys.Length], KeyValue = new int[keys.Length] };
        for (int i = 0; i < keys.Length; i++)
        {
            data.KeyFrame[i] = keys[i].frame;
            data.KeyValue[i] = keys[i].value;
        }
        TableAnimation.Add(data);
    }

    public int IndexGetAnimation(string Name)
    {
        return TableAnimation.FindIndex(a => a.Name == Name);
    }

    // No/TimesPlay -1 and RateTime 0 keep the previous setting; TimesPlay 0 loops, n plays n times; FrameInitial < 0 starts at frame 0.
    public bool AnimationPlay(int No = -1, int TimesPlay = -1, int FrameInitial = -1, float RateTime = 0f, PlayStyle KindStylePlay = PlayStyle.NO_CHANGE, string LabelStart = "", int FrameOffsetStart = int.MinValue, string LabelEnd = "", int FrameOffsetEnd = int.MaxValue)
    {
        // KindStylePlay, the labels and the frame offsets are ignored here, so every play runs
        // forward over all frames, where SpriteStudio can also play ping-pong or between labels.
        if (No < 0)
        {
            No = indexAnimation;
        }
        if (No < 0 || No >= TableAnimation.Count)
        {
            return false;
        }
        if (TimesPlay >= 0)
        {
            this.TimesPlay = TimesPlay;
        }
        if (RateTime > 0f)
        {
            RateSpeed = RateTime;
        }
        indexAnimation = No;
        frameTime = Math.Max(FrameInitial, 0);
        frameDone = (int)frameTime - 1;
        flagPlaying = true;
        flagPlayed = true;
        serialPlay++;
        return true;
    }

    /// <summary>
    /// IDParts and FlagSetChild are ignored here: the flag is only stored and nothing is hidden,
    /// while SpriteStudio hides the given part.
    /// </summary>
    public bool HideSetForce(int IDParts, bool FlagSwitch, bool FlagSetChild = false)
    {
        FlagHideForce = FlagSwitch;
        return true;
    }

    public Library_SpriteStudio.Control.ColorBlendOverwrite DataGetColorBlendOverwrite()
    {
        if (colorBlend == null)
        {
            colorBlend = new Library_SpriteStudio.Control.ColorBlendOverwrite();
        }
        return colorBlend;
    }

    void Start()
    {
        if (!flagPlayed && IndexAnimationStart >= 0)
        {
            AnimationPlay(IndexAnimationStart);
        }
    }

    // Each decoded frame passed fires its keys; a counted play ends after its last frame has been shown for one frame time.
    void Update()
    {
        if (!flagPlaying)
        {
            return;
        }
        Animation data = TableAnimation[indexAnimation];
        int count = Math.Max(data.CountFrame, 1);
        int serial = serialPlay;
        frameTime += Time.deltaTime * data.FramePerSecond * RateSpeed;
        while (frameDone < (int)frameTime)
        {
            frameDone++;
            if (TimesPlay > 0 && frameDone >= count * TimesPlay)
            {
                flagPlaying = false;
                if (FunctionPlayEnd != null)
                {
                    FunctionPlayEnd(this, InstanceGameObjectControl);
                }
                return;
            }
            int frame = frameDone % count;
            for (int i = 0; i < data.KeyFrame.Length; i++)
            {
                if (data.KeyFrame[i] == frame && FunctionUserData != null)
                {
                    FunctionUserData(this, string.Empty, 0, indexAnimation, frame, frame, new Library_SpriteStudio.Data.AttributeUserData { Number = data.KeyValue[i] }, false);
                    if (serial != serialPlay || !flagPlaying)
                    {
                        return;
                    }
                }
            }
        }
    }
}
