using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the example's scenes in the stand-in's player, as `dotnet run --project example` does.</summary>
static class Play
{
    public static StringWriter Log;
    static Dictionary<FieldInfo, object> initial;

    /// <summary>The scripts' statics as at program start, a fresh player, then the given scene's first frame.</summary>
    public static void Start(int scene = 0)
    {
        if (initial == null)
        {
            initial = new Dictionary<FieldInfo, object>();
            foreach (System.Type t in typeof(DragGarage).Assembly.GetTypes())
                foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                    if (!f.IsLiteral) initial[f] = f.GetValue(null);
        }
        foreach (KeyValuePair<FieldInfo, object> f in initial) f.Key.SetValue(null, f.Value);
        Log = new StringWriter();
        Player.Out = Log;
        Player.Start(Scenes.BuildOrder);
        if (scene > 0) Run("load " + scene, "frame");
    }

    /// <summary>Player commands, one a line, as typed at the console.</summary>
    public static void Run(params string[] commands)
    {
        foreach (string c in commands) Player.Command(c);
        Assert.DoesNotContain("exception:", Log.ToString());
        Assert.DoesNotContain("error:", Log.ToString());
    }

    public static T Find<T>() where T : Object { return (T)Object.FindObjectOfType(typeof(T)); }
    public static string Gui { get { return Player.Gui(); } }
}
