// Stand-in for SmoothMoves (bone animation): named clips with a length, played by name over time; the mesh colour is only kept.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SmoothMoves
{
    [Serializable]
    public class AnimationStateSM
    {
        public string name;
        public float length;
        public bool loop;
    }

    public class BoneAnimation : MonoBehaviour
    {
        public List<AnimationStateSM> Clips = new List<AnimationStateSM>();

        AnimationStateSM playing;
        float time;

        public AnimationStateSM this[string name]
        {
            get { return Clips.Find(c => c.name == name); }
        }

        public string GetAnimationClipName(int index)
        {
            return Clips[index].name;
        }

        /// <summary>
        /// Switches at once, without the fade SmoothMoves gives; an unknown name leaves nothing
        /// playing.
        /// </summary>
        public void CrossFade(string animationName)
        {
            playing = this[animationName];
            time = 0f;
        }

        public void Stop()
        {
            playing = null;
        }

        public bool IsPlaying(string animationName)
        {
            return playing != null && playing.name == animationName;
        }

        /// <summary>
        /// Does nothing here; SmoothMoves tints the mesh.
        /// </summary>
        public void SetMeshColor(Color color)
        {
        }

        void Update()
        {
            if (playing != null && !playing.loop && (time += Time.deltaTime) >= playing.length)
            {
                playing = null;
            }
        }
    }
}
