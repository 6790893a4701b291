// Stand-in for UnityEngine.SceneManagement: the host registers how each scene is built; a load destroys every
// object not kept by DontDestroyOnLoad and builds the named scene at the end of the frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
        public bool allowSceneActivation = true;
        internal string scene;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly List<AsyncOperation> loading = new List<AsyncOperation>();

        /// <summary>Host: how the named scene is built (what Unity reads from the scene file).</summary>
        public static void Register(string name, Action build) => builders[name] = build;
        public static void LoadScene(string sceneName) => loading.Add(new AsyncOperation { scene = sceneName, progress = 0.9f });
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            var op = new AsyncOperation { scene = sceneName };
            loading.Add(op);
            return op;
        }

        internal static void Reset() { loading.Clear(); }

        internal static void EndOfFrame()
        {
            foreach (AsyncOperation op in loading.ToArray())
            {
                if (op.progress < 0.9f) { op.progress = 0.9f; continue; }
                if (!op.allowSceneActivation) continue;
                loading.Remove(op);
                Load(op.scene);
                op.progress = 1f;
                op.isDone = true;
            }
        }

        /// <summary>Switches to the named scene now; a scene the host has no builder for fails loudly.</summary>
        public static void Load(string name)
        {
            if (!builders.TryGetValue(name, out Action build)) throw new InvalidOperationException("Scene '" + name + "' has no builder in the host");
            foreach (GameObject go in Engine.all.ToArray())
                if (go.transform.m_parent == null && !go.m_dontDestroy && !go.m_destroyed) Engine.DestroyNow(go);
            Console.WriteLine("[scene] " + name);
            Engine.Build(build);
        }
    }
}
