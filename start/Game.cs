// The race (Game_Main), the bike test scene (BikeTestingScene) and the prefabs they load: the bike
// rig "modified_arj5_3_orgnew", the touch controls "UICamera(Controls)", the effects.
using UnityEngine;
using UnityEngine.UI;
using UnityStandIn;
using Object = UnityEngine.Object;

public static partial class Scenes
{
    static partial void GameScenes()
    {
        // The race and the bike test are two independent scenes; each builds its own camera and
        // controls.
        Engine.RegisterScene("Game_Main", GameMain);
        Engine.RegisterScene("BikeTestingScene", BikeTesting);
        Prefab("modified_arj5_3_orgnew", Bike);
        Prefab("UICamera(Controls)", Controls);
        Prefab("FireExplosion", () => { GameObject g = Obj("FireExplosion", null, true, "ParticleSystem"); Wire(); return g; });
        // Pause and calibrib go straight to Engine.RegisterPrefab as a blank 1x1 texture and an
        // empty font rather than through Prefab.
        Engine.RegisterPrefab("Pause", () => new Texture2D(1, 1));
        Engine.RegisterPrefab("calibrib", () => new Font());   // the HUD's font (Editortarget)
    }

    static void GameMain()
    {
        // Unlike the editor, the race instantiates the rig, so a live copy exists in the scene;
        // the editor keeps only the loaded asset.
        GameObject rig = (GameObject)Object.Instantiate(Resources.Load("modified_arj5_3_orgnew"));
        GameObject cam = Camera("MainCamera");
        cam.transform.position = new Vector3(-30, 8, -12);
        // The follow script is added disabled, so the camera starts under MoveCamera with
        // CamTarget as its target.
        cam.AddComponent<SmoothFollowCs>().enabled = false;
        MoveCamera mc = cam.AddComponent<MoveCamera>();
        mc.Targetobj = Obj("CamTarget", null, true);
        mc.Targetobj.transform.position = new Vector3(3, 4, -10);
        // The start text is a child of the camera, so it moves with it.
        mc.textstart = Obj("textstart", cam, true, "TextMesh");

        GameController gc = Obj("GameController", null, true, "GameController").GetComponent<GameController>();
        Obj("Skybox_Handler", null, true, "Skybox_Handler");
        Obj("Menu_BikeMaster", null, true, "Menu_BikeMaster");
        Obj("Playerpos", null, true);
        // The helmet pickup's box is a trigger, so the bike passes through it instead of
        // colliding.
        Obj("helmet", null, true, "ButtonClick", "BoxCollider").GetComponent<BoxCollider>().isTrigger = true;
        GameEffectsControler fx = Obj("GameEffectsControler", null, true, "GameEffectsControler").GetComponent<GameEffectsControler>();
        // The race has two particle systems where the editor has one; the three end effects match.
        fx.particleSystems = Objs("particles", fx.gameObject, 2, false);
        fx.EndParticleEffects = Objs("endEffect", fx.gameObject, 3, false);
        // The opponent (held inactive; BikeUpgrade shows it in multiplayer) and the riders BikeUpgrade shows:
        // the one rig stands for the chosen bike.
        BikeUpgrade bu = Obj("BikeUpgrade", null, true, "BikeUpgrade").GetComponent<BikeUpgrade>();
        // Ten hidden bike slots; BikeUpgrade shows one of them at a time.
        bu.bikes = Objs("bike", bu.gameObject, 10, false);
        // The slot at PlayerBikeNo is replaced by the live rig's body, so the chosen bike is the
        // real one. PlayerBikeNo must be in 0 to 9, and the rig must have a "BikeCollisionBody"
        // child (Bike builds one), otherwise Find returns null and .gameObject throws.
        bu.bikes[StaticVariables_m.PlayerBikeNo] = rig.transform.Find("BikeCollisionBody").gameObject;
        // Ten helmets, jackets and pants each, one set per bike slot.
        bu.helmets = Parts<Texture>("helmet", null, 10);
        bu.jackets = Parts<Texture>("jacket", null, 10);
        bu.pants = Parts<Texture>("pant", null, 10);
        GameObject op = Obj("Opponent", null, true);
        // The opponent's body starts inactive under an active holder; its front wheel stays active
        // beside it.
        bu.OpponentBike = Obj("BikeCollisionBody", op, false, "RBikeOpponent", "Rigidbody2D", "BoxCollider2D");
        bu.OpponentBike.tag = "Opponent";
        bu.OpponentBike.GetComponent<RBikeOpponent>().frontwheel = Obj("op_front_wheel", op, true, "Rigidbody2D").GetComponent<Rigidbody2D>();
        // The opponent's front wheel sits at x = 1, y = 0.5, the same spot Wheel gives the
        // player's front wheel.
        bu.OpponentBike.GetComponent<RBikeOpponent>().frontwheel.transform.position = new Vector3(1, 0.5f, 0);
        Obj("AchievementHandler", null, true, "AchievementHandler");

        // The in-game pages, each named after its script.
        GameObject ui = Obj("Canvas", null, true);
        GameObject coins = Obj("CoinsText", ui, true, "Text", "CoinsStatus");
        // CoinsStatus writes into the Text on its own object.
        coins.GetComponent<CoinsStatus>().txt = coins.GetComponent<Text>();
        Editortarget hud = Obj("HUD", ui, true, "Editortarget").GetComponent<Editortarget>();
        hud.pauseBtn = Obj("PauseBtn", ui, true);
        // The pause page starts hidden; the HUD also holds the pause button that opens it.
        hud.PauseObject = Obj("Pause_BikeMaster", ui, false, "Pause_BikeMaster");
        // Five profile sprites, the same count the menu's UI manager and profile page use.
        Obj("Profile", ui, true, "InGameProfile_Update").GetComponent<InGameProfile_Update>().msprite_profile = Parts<Sprite>("profile", null, 5);
        LevelComplte_BikeMaster lc = Obj("LevelComplte_BikeMaster", ui, false, "LevelComplte_BikeMaster").GetComponent<LevelComplte_BikeMaster>();
        // The level-complete page has five active buttons and three stars that start hidden.
        lc.mg_buttons = Objs("lcButton", lc.gameObject, 5, true);
        lc.star_obj = Objs("star", lc.gameObject, 3, false);
        lc.dailyChallangeObject = Obj("dailyChallangeObject", lc.gameObject, false);
        // The three summary texts are children of the level-complete page but belong to
        // GameController, which fills them.
        gc.summaryTxts = Parts<Text>("summaryTxt", lc.gameObject, 3);
        LevelFail_BikeMaster lf = Obj("LevelFail_BikeMaster", ui, false, "LevelFail_BikeMaster").GetComponent<LevelFail_BikeMaster>();
        lf.mg_buttons = Objs("lfButton", lf.gameObject, 3, true);
        // Level fail and the HUD share one pause button object.
        lf.PauseBtn = hud.pauseBtn;
        // The watch-video page is hidden while its WatchBtn child is active, so the button appears
        // whenever the page is shown.
        Obj("WatchBtn", Obj("watchVideo_bikemaster", ui, false, "watchVideo_bikemaster"), true, "Button");
        Obj("SkipLevel_BM", ui, false, "SkipLevel_BM");
        Obj("StorePage_BM", ui, false, "StorePage_BM");
        MultiPlayerFinish mf = Obj("MultiPlayerFinish", ui, false, "MultiPlayerFinish").GetComponent<MultiPlayerFinish>();
        // Two player rows and four buttons on the multiplayer finish page.
        mf.mg_Players = Objs("mpPlayer", mf.gameObject, 2, true);
        mf.mg_buttons = Objs("mpButton", mf.gameObject, 4, true);
        Obj("oneTimeShare", ui, false, "oneTimeShare");
        // Wire runs after every object of the race scene exists.
        Wire();
    }

    // The level holder that lives across scenes (in gameConfigs), with its levels.
    static void Levels()
    {
        // Levls_obj is built as a child of LevelLoader; the next line reaches the loader through
        // transform.parent to hand it the child back.
        GameObject levels = Obj("Levls_obj", Obj("LevelLoader", null, true, "LevelLoader"), true, "Levls_obj");
        levels.transform.parent.GetComponent<LevelLoader>().LevelObj = levels;
        // Thirty levels, Level0 to Level29, stored in Levelsdata in index order.
        GameObject[] data = levels.GetComponent<Levls_obj>().Levelsdata = new GameObject[30];
        for (int i = 0; i < data.Length; i++) data[i] = Level("Level" + i, levels);
        // The multiplayer worlds 3-5, each with a zone that drives the AI opponent on.
        MultiPlayerPackage[] worlds = levels.GetComponent<Levls_obj>().MultiPlayerWorldList = new MultiPlayerPackage[3];
        // The three multiplayer worlds are named World3, World4 and World5 (i + 3) and sit in
        // slots 0 to 2 of MultiPlayerWorldList.
        for (int i = 0; i < 3; i++)
        {
            // Each package holds one level only, so Levels[0] is the whole world.
            worlds[i] = new MultiPlayerPackage { Levels = new[] { new MultiPlayerWorlds { Level = Level("World" + (i + 3), levels) } } };
            // The AI zone is a trigger at x = 10 that the Ai_trig tag identifies.
            Checkcamtrigger ai = Trig("AiZone", worlds[i].Levels[0].Level, 10, "Checkcamtrigger").GetComponent<Checkcamtrigger>();
            ai.tag = "Ai_trig";
            // The chained assignment sets make_forward and addForce_ai both to true.
            ai.make_forward = ai.addForce_ai = true;
        }
    }

    // A level (held inactive; Skybox_Handler places a copy): finish, save point, stars, a bomb, ground,
    // camera zones, a booster, a trigger that releases its held pieces, and track objects, with the
    // reset of the moved one.
    static GameObject Level(string name, GameObject parent)
    {
        // Each level starts inactive; LevelResetHandler on its root is what the retry resets go
        // through.
        GameObject lv = Obj(name, parent, false, "LevelResetHandler");
        // Trigger x positions along a level: cam zones at 20 and 60, stars at 30, 70 and 110,
        // trigger 40, booster 50, trigger 80, save point 100, release 120, bomb 150 and finish
        // 200.
        Trig("Finish", lv, 200, "LevelFinishTrigger");
        Trig("SavePoint", lv, 100, "BikeTrigger");
        for (int i = 0; i < 3; i++)
            Trig("Star" + i, Obj("StarHolder" + i, lv, true), 30 + 40 * i, "BikeTrigger").GetComponent<BikeTrigger>().Type = BikeTrigger.triggerType.isStar;
        Trig("BombShape", Obj("Bomb", lv, true), 150, "BikeTrigger");
        Obj("Ground", lv, true, "BoxCollider2D");
        // The Checkcamtrigger objects tell their roles apart by tag: Longview4, Normalview,
        // Booster, moveObj and Ai_trig.
        Trig("CamZone0", lv, 20, "Checkcamtrigger").tag = "Longview4";
        Trig("CamZone1", lv, 60, "Checkcamtrigger").tag = "Normalview";
        Trig("Booster", lv, 50, "Checkcamtrigger").tag = "Booster";
        GameObject pieces = Obj("Pieces", lv, true);
        // Two pieces are made kinematic, so physics does not move them until something changes
        // that.
        foreach (GameObject p in Objs("piece", pieces, 2, true, "Rigidbody2D")) p.GetComponent<Rigidbody2D>().isKinematic = true;
        Checkcamtrigger release = Trig("Release", lv, 120, "Checkcamtrigger").GetComponent<Checkcamtrigger>();
        release.tag = "moveObj";
        // The release trigger gets the holder of the pieces rather than the pieces themselves.
        release._refObj = pieces;
        GameObject track0 = Obj("Track0", lv, true);
        // Trigger0 at x = 40 refers to the Bouncer on the same track.
        Trig("Trigger0", track0, 40, "Checktriggeraction").GetComponent<Checktriggeraction>().Refobj = Obj("Bouncer", track0, true, "Bounceobj", "Rigidbody2D");
        GameObject track1 = Obj("Track1", lv, true);
        // The mover sits under the Gravity object, and five scripts act on that one Rigidbody2D.
        GameObject mover = Obj("Mover", Obj("Gravity", track1, true, "Enablegravity"), true, "Simplemove", "Rotatobjectto", "Movefwd", "Rigidbody2D", "ResetDynamicObstacleAtRetry");
        mover.GetComponent<Simplemove>().Valuetomove = 3;
        mover.GetComponent<ResetDynamicObstacleAtRetry>().mb_posi = true;
        Moveinpath lift = Obj("Lift", mover, true, "Moveinpath").GetComponent<Moveinpath>();
        lift.Ismove = true;
        // The lift's target point is LiftTop at (90, 4, 0); Trigger1 at x = 80 refers to the lift.
        lift.Pointmove = Obj("LiftTop", track1, true);
        lift.Pointmove.transform.position = new Vector3(90, 4, 0);
        Trig("Trigger1", track1, 80, "Checktriggeraction").GetComponent<Checktriggeraction>().Refobj = lift.gameObject;
        // Only the mover is listed for reset at retry; the other objects of the level are not in
        // this array.
        lv.GetComponent<LevelResetHandler>().script_resetObstacle = new[] { mover.GetComponent<ResetDynamicObstacleAtRetry>() };
        return lv;
    }

    /// <summary>
    /// A trigger at world x with y = 1; the world position is set, so the parent's offset does not
    /// shift it.
    /// </summary>
    static GameObject Trig(string name, GameObject parent, float x, params string[] scripts)
    {
        GameObject go = Obj(name, parent, true, scripts);
        // The BoxCollider2D is added here as a trigger, so callers do not pass one in scripts.
        go.AddComponent<BoxCollider2D>().isTrigger = true;
        go.transform.position = new Vector3(x, 1, 0);
        return go;
    }

    // The bike rig: the body with RBike (its collider "BikeCollisionBody"), the wheels, the rider with
    // his joints, ragdoll hip and head collider; all tagged "Player" as the hazards test.
    static Object Bike()
    {
        GameObject rig = Obj("modified_arj5_3_orgnew", null, true);
        // The body sits at (0, 1, 0), between the wheels at x = -1 and 1, with Hipp above it at y
        // = 2.
        GameObject body = Obj("BikeCollisionBody", rig, true, "RBike", "Rigidbody2D", "BoxCollider2D");
        body.transform.position = new Vector3(0, 1, 0);
        RBike rb = body.GetComponent<RBike>();
        rb.frontwheel = Wheel("coll_front_wheel", rig, 1);
        rb.backwheel = Wheel("coll_rear_wheel", rig, -1);
        rb.PhChar = Obj("PhChar", rig, true);
        // The ragdoll hip uses a 3D Rigidbody while the bike parts use 2D bodies.
        rb.rgb_hipRagDoll = Obj("Hip", Obj("Ragdoll", rb.PhChar, true), true, "Rigidbody").GetComponent<Rigidbody>();
        GameObject[] limbs = Objs("limb", rb.PhChar, 4, true, "HingeJoint");
        // The four limbs map by creation order: right leg, left leg, right hand, left hand.
        rb.rightLeg = limbs[0]; rb.leftleg = limbs[1]; rb.righthand = limbs[2]; rb.lefthand = limbs[3];
        rb.Hipp = Obj("Hipp", body, true, "Rigidbody");
        rb.Hipp.transform.position = new Vector3(0, 2, 0);
        // The head's CircleCollider2D with CollisionTester2D hangs under Hipp, so it follows the
        // rider.
        GameObject head = Obj("coll_head", rb.Hipp, true, "CircleCollider2D", "CollisionTester2D");
        Wire();
        // The body and head are tagged here, after Wire; the wheels already got the tag in Wheel.
        body.tag = head.tag = "Player";
        return rig;
    }

    /// <summary>
    /// x = 1 places the front wheel and x = -1 the rear wheel, both at y = 0.5.
    /// </summary>
    static Rigidbody2D Wheel(string name, GameObject rig, float x)
    {
        GameObject w = Obj(name, rig, true, "Rigidbody2D", "CircleCollider2D");
        w.tag = "Player";
        w.transform.position = new Vector3(x, 0.5f, 0);
        return w.GetComponent<Rigidbody2D>();
    }

    // The touch controls: a camera of their own, far off the track, with the four buttons RBike's ray finds.
    static Object Controls()
    {
        GameObject cam = Obj("UICamera(Controls)", null, true, "Camera");
        // The controls' camera sits at x = 1000, far from the track at the origin, so its buttons
        // never overlap the level.
        cam.transform.position = new Vector3(1000, 0, -10);
        string[] names = { "BackwardInput", "LeftLean", "RightLean", "ForwardInput" };
        for (int i = 0; i < 4; i++)
        {
            GameObject b = Obj(names[i], cam, true, "BoxCollider");
            // The buttons land at x = 994.5, 998.2, 1001.9 and 1005.6, in the order backward, left
            // lean, right lean, forward, which centers them near the camera's x of 1000.
            b.transform.position = new Vector3(994.5f + i * 3.7f, -2.5f, 0);
            b.transform.localScale = new Vector3(2, 2, 1);
        }
        Wire();
        return cam;
    }

    static void BikeTesting()
    {
        // The controls prefab is instantiated first so its Camera can go to Pro_Bike.UICamera
        // below.
        GameObject controls = (GameObject)Object.Instantiate(Resources.Load("UICamera(Controls)"));
        Camera("Main Camera").AddComponent<SmoothFollowCs>();
        Obj("CharController", null, true, "CharController");
        Pro_Bike pb = Obj("Pro_Bike", null, true, "Pro_Bike", "Rigidbody").GetComponent<Pro_Bike>();
        pb.meshFrontWheel = Obj("meshFrontWheel", pb.gameObject, true, "Renderer");
        pb.meshRearWheel = Obj("meshRearWheel", pb.gameObject, true, "Renderer");
        // The test bike has a single gear with ratio 4, where LEVEL1's bike has three.
        pb.GearRatio = new float[] { 4 };
        pb.UICamera = controls.GetComponent<Camera>();
        // resetbtn carries ButtonClick and nothing else.
        Obj("resetbtn", null, true, "ButtonClick");
        Wire();
    }
}
