// Runs the game through the start's own scenes and commands, each test in a fresh world with
// its own PlayerPrefs file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
    // The game's static fields as a fresh process has them: each test begins as a new start would.
    static List<KeyValuePair<FieldInfo, object>> statics;

    static object Copy(object v) { return v is Array a ? a.Clone() : v; }

    // What the game printed since the last Boot, a line each (it still goes to the console too).
    public static List<string> Log = new List<string>();
    static Tee tee;

    class Tee : TextWriter
    {
        public TextWriter inner;
        StringBuilder line = new StringBuilder();
        public override Encoding Encoding { get { return inner.Encoding; } }
        public override void Write(char c)
        {
            inner.Write(c);
            if (c == '\n') { Log.Add(line.ToString().TrimEnd('\r')); line.Clear(); }
            else line.Append(c);
        }
    }

    // The files the tests make (PlayerPrefs, level-server folders): one folder of this run, removed when it ends.
    public static readonly string Temp = Path.Combine(Path.GetTempPath(), "biketests-" + Guid.NewGuid());

    public static void Boot()
    {
        if (statics == null)
        {
            Directory.CreateDirectory(Temp);
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Directory.Delete(Temp, true);
            Environment.SetEnvironmentVariable("LEVEL_SERVER_DIR", Path.Combine(Temp, "levelserver"));
            statics = new List<KeyValuePair<FieldInfo, object>>();
            foreach (Assembly asm in new[] { typeof(pregameScreen).Assembly, typeof(GameObject).Assembly })
                foreach (Type t in asm.GetTypes())
                    if (!t.IsGenericTypeDefinition)
                        foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                            if (!f.IsLiteral && !f.IsInitOnly) statics.Add(new KeyValuePair<FieldInfo, object>(f, Copy(f.GetValue(null))));
        }
        else
            foreach (var kv in statics) kv.Key.SetValue(null, Copy(kv.Value));
        if (tee == null) Console.SetOut(tee = new Tee { inner = Console.Out });
        Log.Clear();
        Environment.SetEnvironmentVariable("UNITY_PREFS", Path.Combine(Temp, "prefs-" + Guid.NewGuid() + ".txt"));
        Scenes.Boot();
    }

    // A script on a new object (named after its type unless a name is given), its unset fields filled as a scene's would be.
    public static T Make<T>(string name = null) where T : Component
    {
        GameObject go = new GameObject(name ?? typeof(T).Name);
        go.SetActive(false);
        T c = go.AddComponent<T>();
        Scenes.Fill(c);
        go.SetActive(true);
        return c;
    }

    // Runs command lines as the start reads them.
    public static void Run(params string[] lines)
    {
        foreach (string l in lines) Commands.Exec(l);
    }
}
