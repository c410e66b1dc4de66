// The start: does Unity's part for the game's scripts. It registers the scenes and prefabs
// (Scenes.cs), loads the first scene and runs the frame loop while it reads commands, one a line,
// from standard input (see README.md).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityStandIn;

public static class Program
{
    public static void Main(string[] args)
    {
        Scenes.Boot();
        string line;
        while ((line = Console.ReadLine()) != null)
            if (!Commands.Exec(line)) break;
    }
}

public static class Commands
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    // Runs one command; false on quit.
    public static bool Exec(string line)
    {
        int hash = line.IndexOf('#');
        if (hash >= 0) line = line.Substring(0, hash);
        line = line.Trim();
        if (line.Length == 0) return true;
        string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        string cmd = w[0];
        if (cmd == "quit") return false;
        try
        {
            switch (cmd)
            {
                case "press": Press(w[1], w[2], w.Length > 3 ? string.Join(" ", w.Skip(3)) : null); break;
                case "type": Type(w[1], w.Length > 2 ? string.Join(" ", w.Skip(2)) : ""); break;
                case "tap":
                    if (w.Length > 2) Tap(F(w[1]), F(w[2]), null);
                    else { GameObject go = Need(w[1]); Vector2 p = ScreenPos(go); Tap(p.x, p.y, go); }
                    return true;
                case "drag": Drag(F(w[1]), F(w[2]), F(w[3]), F(w[4])); return true;
                case "key": Engine.KeyDown((KeyCode)Enum.Parse(typeof(KeyCode), w[1], true)); break;
                case "hit": Engine.Hit(Need(w[1]), Need(w[2])); break;
                case "notify": Notify(w); break;
                case "wait": Engine.Wait(F(w[1])); return true;
                case "show": Console.Write(Show(w.Length > 1 ? w[1] : null)); break;
                case "prefs": foreach (var kv in Engine.AllPrefs()) Console.WriteLine(kv.Key + " = " + kv.Value); break;
                default: Console.WriteLine("unknown command: " + cmd); return true;
            }
        }
        catch (Exception e)
        {
            if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            Console.WriteLine("ERROR: " + cmd + ": " + e.GetType().Name + ": " + e.Message);
        }
        Engine.Frame();
        return true;
    }

    static float F(string s) { return float.Parse(s, Inv); }

    // A push notification arrives and is tapped: words key=value are its data, the rest its text.
    static void Notify(string[] w)
    {
        var data = w.Skip(2).Where(s => s.Contains('=')).ToDictionary(s => s.Split('=')[0], s => (object)s.Split('=')[1]);
        OneSignal.PostNotification(w[1], string.Join(" ", w.Skip(2).Where(s => !s.Contains('='))), data.Count > 0 ? data : null);
    }

    // An active object by name or path; else any live one of that name (triggers may sit under inactive parents).
    public static GameObject Need(string name)
    {
        GameObject go = GameObject.Find(name);
        if (go == null)
            foreach (GameObject r in Engine.Roots())
                if ((go = Search(r.transform, name)) != null) break;
        if (go == null) throw new ArgumentException("no object " + name);
        return go;
    }

    static GameObject Search(Transform t, string name)
    {
        if (t.name == name) return t.gameObject;
        for (int i = 0; i < t.childCount; i++)
        {
            GameObject g = Search(t.GetChild(i), name);
            if (g != null) return g;
        }
        return null;
    }

    // What only the billing service's answer to a paid purchase calls: no button reaches these, so press refuses them.
    static readonly string[] PaidOnly = { "InAppSucces", "InAppPacks_Succes", "UnlockAll_Levels", "UnlockAll_Upgrades", "UnlockAll_UpgradesnLevels" };

    // A button press: the method on the scripts of the active object, as a uGUI onClick calls it (private ones too).
    static void Press(string obj, string method, string arg)
    {
        GameObject go = GameObject.Find(obj) ?? Need(obj);   // an onClick may target a page that is still hidden
        foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
        {
            foreach (MethodInfo m in mb.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                if (m.Name != method) continue;
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length != (arg == null ? 0 : 1)) continue;
                if (mb is MyAdsManager && PaidOnly.Contains(method))
                {
                    Console.WriteLine("press refused: MyAdsManager." + method + " is called only by a paid purchase, not by a button");
                    return;
                }
                object[] a = arg == null ? new object[0] : new object[] { Convert(arg, ps[0].ParameterType) };
                Console.WriteLine("press " + obj + " " + mb.GetType().Name + "." + method + (arg == null ? "" : "(" + arg + ")"));
                m.Invoke(mb, a);
                return;
            }
        }
        throw new ArgumentException("no method " + method + " on " + obj);
    }

    static object Convert(string s, System.Type t)
    {
        if (t == typeof(string)) return s;
        if (t == typeof(int)) return int.Parse(s, Inv);
        if (t == typeof(float)) return float.Parse(s, Inv);
        if (t == typeof(bool)) return bool.Parse(s);
        if (t.IsEnum) return Enum.Parse(t, s, true);
        if (t == typeof(GameObject)) return Need(s);
        if (typeof(Component).IsAssignableFrom(t)) return Need(s).GetComponent(t);
        return System.Convert.ChangeType(s, t, Inv);
    }

    static void Type(string obj, string text)
    {
        InputField f = Need(obj).GetComponent<InputField>();
        if (f != null) { f.text = text; if (f.onEndEdit != null) f.onEndEdit(text); }
        else Engine.TypeText(text);   // the object's IMGUI text field (OnGUI) takes it
    }

    // Screen position of an object: its GUI rect's centre, else where its own root's camera or the main camera sees it.
    static Vector2 ScreenPos(GameObject go)
    {
        GUIElement g = go.GetComponent<GUITexture>();
        if (g == null) g = go.GetComponent<GUIText>();
        if (g != null) { Rect r = g.GetScreenRect(); return new Vector2(r.x + r.width / 2, r.y + r.height / 2); }
        Camera cam = go.transform.root.GetComponent<Camera>();  // controls under a camera of their own are seen by it
        if (cam == null) cam = Camera.main;
        if (cam != null) { Vector3 p = cam.WorldToScreenPoint(go.transform.position); return new Vector2(p.x, p.y); }
        return new Vector2(go.transform.position.x, go.transform.position.y);
    }

    static void Tap(float x, float y, GameObject target)
    {
        Engine.MouseMove(x, y);
        Engine.Touches(new Vector2(x, y));
        Engine.MouseButton(0, true);
        if (target != null)
        {
            Message(target, "OnMouseDown");
            // the EventSystem's click on a UI element
            foreach (IPointerClickHandler h in target.GetComponents<IPointerClickHandler>()) h.OnPointerClick(new PointerEventData());
        }
        Engine.Frame();
        Engine.MouseButton(0, false);
        Engine.Touches();
        if (target != null) Message(target, "OnMouseUp");
        Engine.Frame();
    }

    static void Message(GameObject go, string name)
    {
        foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
        {
            MethodInfo m = mb.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, System.Type.EmptyTypes, null);
            if (m != null) m.Invoke(mb, null);
        }
    }

    static void Drag(float x1, float y1, float x2, float y2)
    {
        const int steps = 6;
        Engine.MouseMove(x1, y1);
        Engine.Touches(new Vector2(x1, y1));
        Engine.MouseButton(0, true);
        Engine.Frame();
        for (int i = 1; i <= steps; i++)
        {
            float x = x1 + (x2 - x1) * i / steps, y = y1 + (y2 - y1) * i / steps;
            Engine.MouseMove(x, y);
            Engine.Touches(new Vector2(x, y));
            Engine.Frame();
        }
        Engine.MouseButton(0, false);
        Engine.Touches();
        Engine.Frame();
    }

    // The active objects (or one subtree) with their UI texts.
    public static string Show(string root)
    {
        var sb = new StringBuilder();
        if (root != null) Tree(sb, Need(root).transform, 0);
        else
        {
            sb.AppendLine("scene: " + Application.loadedLevelName);
            foreach (GameObject r in Engine.Roots())
                if (r.activeSelf) Tree(sb, r.transform, 0);
        }
        return sb.ToString();
    }

    static void Tree(StringBuilder sb, Transform t, int depth)
    {
        GameObject go = t.gameObject;
        sb.Append(new string(' ', depth * 2)).Append(go.name);
        string text = TextOf(go);
        if (text != null) sb.Append(" \"").Append(text.Replace("\n", "\\n")).Append('"');
        Selectable sel = go.GetComponent<Selectable>();
        if (sel != null && !sel.interactable) sb.Append(" (not interactable)");
        sb.AppendLine();
        for (int i = 0; i < t.childCount; i++)
            if (t.GetChild(i).gameObject.activeSelf) Tree(sb, t.GetChild(i), depth + 1);
    }

    static string TextOf(GameObject go)
    {
        Text a = go.GetComponent<Text>(); if (a != null) return a.text;
        InputField b = go.GetComponent<InputField>(); if (b != null) return b.text;
        TextMesh c = go.GetComponent<TextMesh>(); if (c != null) return c.text;
        GUIText d = go.GetComponent<GUIText>(); if (d != null) return d.text;
        return null;
    }
}
