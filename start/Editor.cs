// The level editor's scenes (LevelEditor, LevelEditor_tut_new) and the prefabs they load: a piece
// for every "OBJECTS/<name>" of the inventory, and the bike of the test ride.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandIn;

public static partial class Scenes
{
    static partial void EditorScenes()
    {
        // Both editor scenes are built by Editor and differ only in the tutorial flag: LevelEditor
        // passes false, LevelEditor_tut_new passes true.
        Engine.RegisterScene("LevelEditor", () => Editor(false));
        Engine.RegisterScene("LevelEditor_tut_new", () => Editor(true));
        foreach (string n in InventoryList.objectNames)
        {
            // Prefab's lambda captures this per-iteration copy, so each registered
            // "OBJECTS/<name>" prefab builds the piece of its own name.
            string name = n;
            Prefab("OBJECTS/" + name, () => Piece(name));
        }
    }

    static void Editor(bool tut)
    {
        // The rig is only loaded here, never instantiated in this scene; MainView receives it as
        // originalBikeRef.
        GameObject bike = (GameObject)Resources.Load("modified_arj5_3_orgnew");  // built before this scene's objects
        // First, so its Awake sets Tutorialhelp.Obj before MainView's Awake reads it.
        GameObject thgo = tut ? Obj("Tutorialhelp", null, true, "Tutorialhelp") : null;

        // The one camera carries the view, follow and audio scripts; its Camera component becomes
        // mv.camref and also the gizmo's camera below.
        GameObject cam = Obj("MainView", null, true, "Camera", "AudioListener", "AudioSource", "MainView", "RTCameraController", "SmoothFollowCs");
        cam.tag = "MainCamera";
        cam.transform.position = new Vector3(22, 10, -20);
        MainView mv = cam.GetComponent<MainView>();
        mv.isloaded = true;
        mv.camref = cam.GetComponent<Camera>();
        mv.originalBikeRef = bike;
        mv.playareaSound = Parts<AudioClip>("playareaSound", null, 2);
        // Test and end-point buttons start visible while the edit and start-point buttons start
        // hidden, since the third argument is false for those two.
        mv.testSceneBtn = Obj("TestBtn", null, true, "Button");
        mv.editSceneBtn = Obj("EditBtn", null, false, "Button");
        mv.startPointBtn = Obj("StartPointBtn", null, false, "Button");
        mv.endPointBtn = Obj("EndPointBtn", null, true, "Button");
        mv.flipbtn = Obj("FlipBtn", null, true, "Button");

        Obj("Startpoint", null, true);
        Obj("Playerpos", null, true);
        // Three endpoints, at x = 60, 120 and 180, all at y = -4.
        for (int i = 1; i <= 3; i++) Obj("Endpoint" + i, null, true).transform.position = new Vector3(60 * i, -4, 0);
        GameObject end = Obj("LevelComplete_End", null, true, "BoxCollider2D", "LevelFinishTrigger");
        end.GetComponent<BoxCollider2D>().isTrigger = true;
        // isEditor marks this finish trigger as the editor's own, as opposed to the finish
        // triggers the race levels carry.
        end.GetComponent<LevelFinishTrigger>().isEditor = true;
        Obj("Finishingpoint", end, true);
        Obj("Completecamera", null, true, "Camera", "Loopmove");
        Objs("control", Obj("Playarecontrols", null, true), 2, true, "GUITexture");
        Obj("spublish", null, true, "GUITexture");
        Obj("Soundmanager", null, true);

        // The gizmo: a press on the piece or TranslatingPlane moves it, on RotatingPlane (2 units right) turns it.
        GameObject rt = Obj("RTControllers", null, true, "RTController");
        // The gizmo casts from the same camera MainView uses, so a press is resolved against the
        // view the user sees.
        rt.GetComponent<RTController>().cameraUsing = mv.camref;
        // Both planes sit one unit toward the camera on z (the camera is at z = -20); the rotating
        // plane is also offset 2 units right, as the comment above says.
        Obj("TranslatingPlane", rt, true, "Renderer", "BoxCollider").transform.localPosition = new Vector3(0, 0, -1);
        Obj("RotatingPlane", rt, true, "Renderer", "BoxCollider").transform.localPosition = new Vector3(2, 0, -1);

        Obj("Inventory", null, true, "Inventory");
        InventoryList il = Obj("InventoryList", null, true, "InventoryList").GetComponent<InventoryList>();
        GameObject objlist = Obj("Objlist", il.gameObject, true);
        // The single template item is also the first entry of items, so the list starts with one
        // element and that element is gob.
        il.gob = Obj("InventoryObj", objlist, true, "Image", "Button", "InventoryObjectBase").GetComponent<Image>();
        il.items = new List<Image> { il.gob };
        InventoryObjTypeList tl = Obj("InventoryObjTypeList", null, true, "InventoryObjTypeList").GetComponent<InventoryObjTypeList>();
        GameObject sublist = Obj("SubList", tl.gameObject, true);
        tl.gob = Obj("InvSubObj", sublist, true, "Image", "Button", "InventoryObject").GetComponent<Image>();
        tl.items = new List<Image> { tl.gob };
        InventoryObjTypeList.INVObjTypes types = new InventoryObjTypeList.INVObjTypes { ObjImages = Parts<Sprite>("type", null, 2) };
        // One entry per inventory object name, and every entry carries the same two type sprites,
        // so each object type shows identical images.
        tl.ObjImagesArr = Enumerable.Repeat(types, InventoryList.objectNames.Length).ToArray();
        // The inventory item opens SubList, the list under the type-list object, which ties the
        // two lists together.
        il.gob.GetComponent<InventoryObjectBase>().InvSubObjList = sublist;

        ThemesList th = Obj("ThemesList", null, true, "ThemesList").GetComponent<ThemesList>();
        th.gob = Obj("ThemeObj", Obj("Themelist", th.gameObject, true), true, "Image", "Button", "ThemeObject").GetComponent<Image>();
        th.items = new List<Image> { th.gob };
        // Two themes, two fog colors, two skyboxes and two skins: the counts match so a theme
        // index is valid in each array. The fog colors are left at their default value.
        th.themes = Objs("Theme", th.gameObject, 2, true);
        th.themeFogColor = new Color[2];
        th.skybox = Parts<Material>("skybox", null, 2);
        th.ThemeSkins = Parts<Sprite>("skin", null, 2);

        Editortarget et = Obj("Editortarget", null, true, "Editortarget").GetComponent<Editortarget>();
        // The pause page hangs under Editortarget and starts hidden.
        et.PauseObject = Obj("PausePage", et.gameObject, false);
        Obj("LevelEditorController", null, true, "LevelEditorController");
        Obj("LevelComplete", null, false, "LevelComplte_BikeMaster");
        Obj("PublishPop", null, false, "publishPop_BM");
        GameEffectsControler fx = Obj("GameEffects", null, true, "GameEffectsControler").GetComponent<GameEffectsControler>();
        // One burst and three end effects, all hidden until used.
        fx.particleSystems = Objs("burst", fx.gameObject, 1, false);
        fx.EndParticleEffects = Objs("endEffect", fx.gameObject, 3, false);

        if (tut)
        {
            // thgo is non-null only when tut is true, so this block is the only place it is
            // dereferenced.
            Tutorialhelp t = thgo.GetComponent<Tutorialhelp>();
            t.Objlistpar = objlist;
            t.Inventorylist = Obj("InventoryScroll", il.gameObject, true, "ScrollRect");
            t.Inventorybtn = Obj("InventoryBtn", null, true, "Button");
            t.Themebtn = Obj("ThemeBtn", null, true, "Button");
            t.Snapbtn = Obj("SnapBtn", null, true, "Button");
            // The tutorial reuses MainView's buttons rather than new ones, so both scripts refer
            // to the same objects.
            t.Endpointbtn = mv.endPointBtn;
            t.Startpointbtn = mv.startPointBtn;
            t.Testlevelbtn = mv.testSceneBtn;
            t.Help_images = Obj("Help_images", thgo, true, "TutSprite");
            // Seven help images, hidden at the start.
            t.Help_images.GetComponent<TutSprite>().tutImages = Objs("help", t.Help_images, 7, false);
            t.okBtn = Obj("okBtn", thgo, false, "Button");
        }
        // Wire runs once, after every object of the scene has been built.
        Wire();
    }

    // A blank piece: a 3D box the gizmo's ray picks, and a body (chain links by the names MainView keeps anchored).
    static Object Piece(string name)
    {
        // The 3D BoxCollider is what the gizmo's ray can hit; the 2D body below is what the
        // physics simulates.
        GameObject p = Obj(name, null, true, "BoxCollider");
        // Only the piece named Chain1 gets the two chain links, "chain 1" and "chain 13", each
        // with its own Rigidbody2D.
        if (name == "Chain1") { Obj("chain 1", p, true, "Rigidbody2D"); Obj("chain 13", p, true, "Rigidbody2D"); }
        Obj("body", p, true, "Rigidbody2D", "BoxCollider2D");
        // Each piece is wired before it is returned, just as each scene is.
        Wire();
        return p;
    }
}
