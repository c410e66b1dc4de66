// User levels: the level server stand-in for levels.example, the scene LEVEL_USERS (a level from the
// server, played) and the list rows the menu's created/downloaded lists instantiate.
using UnityEngine;
using UnityEngine.UI;
using UnityStandIn;

public static partial class Scenes
{
    static partial void UserLevelScenes()
    {
        Engine.RegisterHost("levels.example", LevelServer.Answer);
        Engine.RegisterScene("LEVEL_USERS", LevelUsers);
        Prefab("Createlvlgroup", () => Row("Createlvlgroup", "prevCreated"));
        Prefab("Downloadlevelsicon", () => Row("Downloadlevelsicon", "prevDonloaded"));
    }

    static GameObject Row(string name, string script)
    {
        GameObject go = Obj(name, null, true, script);
        Wire();
        return go;
    }

    // Crashsetup lays out the level's pieces and moves LevelComplete_End to its Endpoint; the bike
    // reaches it (LevelFinishTrigger) or crashes (CollisionTester2D, RBike), and LevelEditorController
    // opens the complete or the fail page.
    static void LevelUsers()
    {
        Camera("Main Camera").AddComponent<SmoothFollowCs>();
        Crashsetup cs = Obj("Crashsetup", null, true, "Crashsetup").GetComponent<Crashsetup>();
        cs.skybox = Parts<Material>("skybox", null, 2);
        cs.themeFogColor = new Color[2];
        cs.themes = Objs("theme", cs.gameObject, 2, true);
        Obj("Crash", null, true, "BoxCollider2D");
        Obj("Playerpos", null, true);
        for (int i = 1; i <= 3; i++) Obj("Endpoint" + i, null, true).transform.position = new Vector3(250 * i, 0, 0);
        GameObject end = Obj("LevelComplete_End", null, true, "BoxCollider2D", "LevelFinishTrigger");
        end.GetComponent<BoxCollider2D>().isTrigger = true;
        end.GetComponent<LevelFinishTrigger>().isEditor = true;

        RBike bike = Obj("Bike", null, true, "Rigidbody2D", "RBike").GetComponent<RBike>();
        Obj("BikeCollisionBody", bike.gameObject, true, "BoxCollider2D", "CollisionTester2D");
        bike.frontwheel = Obj("frontwheel", bike.gameObject, true, "Rigidbody2D", "CircleCollider2D").GetComponent<Rigidbody2D>();
        bike.Hipp = Obj("Hipp", bike.gameObject, true, "Rigidbody");
        foreach (string limb in new[] { "rightLeg", "leftleg", "righthand", "lefthand" })
            typeof(RBike).GetField(limb).SetValue(bike, Obj(limb, bike.gameObject, true, "HingeJoint"));

        GameObject ui = Obj("Canvas", null, true);
        Obj("LevelComplte_BikeMaster", ui, false, "LevelComplte_BikeMaster");
        Obj("LevelFail_BikeMaster", ui, false, "LevelFail_BikeMaster");
        Obj("CoinsStatus", ui, true, "Text", "CoinsStatus");
        LevelEditorController lec = Obj("LevelEditorController", null, true, "LevelEditorController").GetComponent<LevelEditorController>();
        lec.summaryTxts = Parts<Text>("summaryTxt", ui, 3);
        GameEffectsControler fx = Obj("GameEffectsControler", null, true, "GameEffectsControler").GetComponent<GameEffectsControler>();
        fx.particleSystems = Objs("effect", fx.gameObject, 1, false);
        fx.EndParticleEffects = Objs("endEffect", fx.gameObject, 3, false);
        Wire();
    }

    // gameConfigs' update popup (LevelParser) rests below the screen until getCurrentVerion slides it in.
    static void UpdatePopupOffScreen()
    {
        LevelParser lp = GameObject.Find("LevelParser").GetComponent<LevelParser>();
        Place(lp.UpdatePopup, 0.5f, -0.45f, 0.6f, 0.4f);
        Place(lp.updateBtn, 0.5f, -0.48f, 0.2f, 0.08f);
        Place(lp.CloseBtn, 0.75f, -0.65f, 0.06f, 0.1f);
    }

    static void Place(GUITexture g, float x, float y, float w, float h)
    {
        g.transform.position = new Vector3(x, y, 0);
        g.transform.localScale = new Vector3(w, h, 1);
    }
}
