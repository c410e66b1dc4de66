// The scenes and prefabs, built in code as Unity would load them from its scene files: each
// builder creates the GameObjects, adds the game's own scripts and sets what the scene holds.
// Fill gives a script's unset public fields blank placeholders, and points fields typed as
// another script at that script's instance in the scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityStandIn;
using Object = UnityEngine.Object;

public static partial class Scenes
{
    static readonly Assembly GameCode = typeof(pregameScreen).Assembly;
    static List<KeyValuePair<GameObject, bool>> made = new List<KeyValuePair<GameObject, bool>>();

    // A fresh world with every scene and prefab registered, on the first scene.
    public static void Boot()
    {
        Engine.Reset();
        made.Clear();
        Engine.RegisterScene("splash", Splash);
        Engine.RegisterScene("gameConfigs", GameConfigs);
        MenuScenes();
        GameScenes();
        EditorScenes();
        UserLevelScenes();
        LegacyScenes();
        Engine.LoadScene("splash");
    }

    // Registers a prefab built in code: its objects are wired apart from any scene that is being built
    // when it is first loaded.
    static void Prefab(string path, Func<Object> make)
    {
        Engine.RegisterPrefab(path, () =>
        {
            var outer = made;
            made = new List<KeyValuePair<GameObject, bool>>();
            try { return make(); }
            finally { made = outer; }
        });
    }

    // Each registers its scenes and the prefabs they load, in its own file.
    static partial void MenuScenes();       // MENU_BIKEMASTER
    static partial void GameScenes();       // Game_Main, BikeTestingScene
    static partial void EditorScenes();     // LevelEditor, LevelEditor_tut_new
    static partial void UserLevelScenes();  // LEVEL_USERS, the level server
    static partial void LegacyScenes();     // Menu, LEVEL1, Loading, Userlevelcomplete

    static void Splash()
    {
        Camera("Main Camera");
        Obj("pregameScreen", null, true, "pregameScreen");
        Wire();
    }

    // What lives across scenes, and the start-up services.
    static void GameConfigs()
    {
        Camera("Main Camera");
        Obj("loading", null, true, "loading");
        Obj("CountDowntimer", null, true, "GUIText");
        Obj("LevelParser", null, true, "LevelParser");
        Obj("AsyncLevelLoadingAnim", null, true, "AsyncLevelLoadingAnim");
        SoundManager sm = Obj("SoundManager", null, true, "SoundManager", "DontDestroy").GetComponent<SoundManager>();
        sm.MUSICSOURCE = Parts<AudioSource>("MUSICSOURCE", sm.gameObject, 2);
        sm.bg_music_clip = Parts<AudioClip>("bg_music_clip", null, 2);
        sm.source1clips = sm.source2clips = sm.source3clips = sm.source4clips = Parts<AudioClip>("clip", null, 10);
        Obj("AdsManager", null, true, "AdsManager", "Purchaser", "DemoGUI", "DontDestroy");
        Obj("MyAdsManager", null, true, "MyAdsManager", "DontDestroy");
        Obj("BtnAct_AdsRelated", null, true, "BtnAct_AdsRelated");
        Obj("PlayGameServicesHandler", null, true, "PlayGameServicesHandler", "AchievementUnlockHandler");
        Obj("CaltaVoLibHandler", null, true, "CaltaVoLibHandler");
        Obj("AdsManagerOld", null, true, "AdsManagerOld", "FacebookHandler", "DontDestroy");
        Obj("MenuAdHandler", null, true, "MenuAdHandler");
        Obj("OneSignalHandler", null, true, "OneSignalHandler");
        Obj("Reporter", null, true, "Reporter", "ReporterGUI");
        Levels();
        Wire();
        UpdatePopupOffScreen();
    }

    static GameObject Camera(string name)
    {
        GameObject cam = Obj(name, null, true, "Camera", "AudioListener");
        cam.tag = "MainCamera";
        return cam;
    }

    // An object held inactive until Wire, with the named scripts (game or engine types) in order.
    static GameObject Obj(string name, GameObject parent, bool active, params string[] scripts)
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        if (parent != null) go.transform.parent = parent.transform;
        foreach (string s in scripts) go.AddComponent(TypeOf(s));
        made.Add(new KeyValuePair<GameObject, bool>(go, active));
        return go;
    }

    // n objects named prefix0..prefix(n-1) under parent, for the arrays a scene holds.
    static GameObject[] Objs(string prefix, GameObject parent, int n, bool active, params string[] scripts)
    {
        GameObject[] a = new GameObject[n];
        for (int i = 0; i < n; i++) a[i] = Obj(prefix + i, parent, active, scripts);
        return a;
    }

    // n placeholders (components on children of owner, or blank art) for an array a scene fills.
    static T[] Parts<T>(string prefix, GameObject owner, int n) where T : class
    {
        T[] a = new T[n];
        for (int i = 0; i < n; i++) a[i] = (T)Placeholder(owner, prefix + i, typeof(T));
        return a;
    }

    static Type TypeOf(string name)
    {
        Type t = GameCode.GetType(name) ?? typeof(GameObject).Assembly.GetType("UnityEngine." + name)
            ?? typeof(GameObject).Assembly.GetType("UnityEngine.UI." + name);
        if (t == null) throw new ArgumentException("no script " + name);
        return t;
    }

    // Ends a builder: fills the scripts' fields, then activates what the scene shows (Awake, OnEnable).
    static void Wire()
    {
        foreach (var kv in made)
            foreach (Component c in kv.Key.GetComponents<Component>())
                if (c is MonoBehaviour) Fill(c);
        for (int i = made.Count - 1; i >= 0; i--)
            if (made[i].Value) made[i].Key.SetActive(true);
        made.Clear();
    }

    public static void Fill(Component c)
    {
        for (Type t = c.GetType(); t != null && t.Assembly == GameCode; t = t.BaseType)
            foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
                object v = f.GetValue(c);
                Type ft = f.FieldType;
                if (v is Object o ? o != null : v != null) continue;
                object p = Placeholder(c.gameObject, f.Name, ft);
                if (p != null) f.SetValue(c, p);
            }
    }

    static object Placeholder(GameObject owner, string name, Type ft)
    {
        if (ft == typeof(string)) return "";
        if (ft.IsArray) return Array.CreateInstance(ft.GetElementType(), 0);
        if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) return Activator.CreateInstance(ft);
        if (!typeof(Object).IsAssignableFrom(ft))
            return ft.IsDefined(typeof(SerializableAttribute), false) && ft.GetConstructor(Type.EmptyTypes) != null ? Activator.CreateInstance(ft) : null;
        if (ft.Assembly == GameCode) return FindScript(ft);
        if (ft == typeof(GameObject) || ft == typeof(Transform) || typeof(Component).IsAssignableFrom(ft))
        {
            GameObject go = new GameObject(name);
            go.transform.parent = owner.transform;
            if (ft == typeof(GameObject)) return go;
            if (ft == typeof(Transform)) return go.transform;
            return go.GetComponent(ft) ?? go.AddComponent(ft);
        }
        if (ft == typeof(Texture) || ft == typeof(Texture2D)) return new Texture2D(1, 1);
        if (ft.IsAbstract || ft.GetConstructor(Type.EmptyTypes) == null) return null;
        Object art = (Object)Activator.CreateInstance(ft);
        art.name = name;
        return art;
    }

    // The scene's (or the prefab's) instance of a script, inactive objects included, as a scene reference would be.
    static Object FindScript(Type t)
    {
        foreach (var kv in made)
        {
            Component c = kv.Key.GetComponent(t);
            if (c != null) return c;
        }
        foreach (GameObject r in Engine.Roots())
        {
            Component c = Find(r.transform, t);
            if (c != null) return c;
        }
        return null;
    }

    static Component Find(Transform tr, Type t)
    {
        Component c = tr.gameObject.GetComponent(t);
        if (c != null) return c;
        for (int i = 0; i < tr.childCount; i++)
            if ((c = Find(tr.GetChild(i), t)) != null) return c;
        return null;
    }
}
