using System;
using System.IO;
using System.Linq;
using Host;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test plays in its own save folder, with the engine reset and the output captured.</summary>
public abstract class GameTest : IDisposable
{
    protected readonly string Data = Directory.CreateTempSubdirectory("game-test").FullName;
    protected readonly StringWriter Out = new StringWriter();
    readonly TextWriter console = Console.Out;

    protected GameTest()
    {
        Console.SetOut(Out);
        Application.platform = RuntimePlatform.Android;
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        com.norriria.gameworks.GameIAPManager.TestPaid = false;
    }

    /// <summary>Starts the game as a launch does, on the title unless another scene is named.</summary>
    protected void Launch(string scene = "TitleScene") => Program.Start(Data, scene);

    /// <summary>Runs the player's typed commands.</summary>
    protected void Do(params string[] commands) { foreach (string c in commands) Program.Command(c); }

    protected string Screen => Program.Screen();
    /// <summary>The scene last loaded, as the host prints it.</summary>
    protected string Scene => Out.ToString().Split('\n').Last(l => l.StartsWith("[scene] ")).Substring(8);
    protected static Transform[] Children(string path) => GameObject.Find(path).transform.Cast<Transform>().ToArray();
    protected static PlayerDataManagerScript Player => SingletonMonoBehaviour<PlayerDataManagerScript>.Instance;
    protected static GameObject Find(string name) => GameObject.Find(name);
    /// <summary>A field the scene does not show, read as the inspector would.</summary>
    protected static T Get<T>(object o, string field) => (T)o.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(o);
    /// <summary>The name of the animation a SpriteStudio root is playing.</summary>
    protected static string Playing(Script_SpriteStudio_Root root) => root.TableAnimation[Get<int>(root, "indexAnimation")].Name;

    /// <summary>Writes a save as if earlier plays had made it: a launch creates it, change edits it.</summary>
    protected void Saved(Action<GameDataClass> change)
    {
        Launch();
        change(Player.GameData);
        Player.SaveData();
        Engine.Reset();
    }

    public void Dispose()
    {
        Engine.Reset();
        Console.SetOut(console);
        Directory.Delete(Data, true);
    }
}
