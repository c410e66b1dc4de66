/*
 * Watches this object's trigger for the level's end objects, the finish line and crash contacts.
 * It reports the result through static flags and Motorcycle_Controller.crash. Touching an end
 * object schedules, three seconds later and by method name through Invoke, one of Levelcomplete,
 * Dailymodecompleted or Downloadedlevel, chosen by scene and Menu.Isdialymode. Start must run
 * before any contact so flags left over from the previous level are cleared. In the tutorial
 * scene, Update also watches clicks on the create-level button and loads the level editor through
 * the Loading scene.
 */
using UnityEngine;

public class BodyTriggerCs : MonoBehaviour 
{

    public static bool finish;
    public static BodyTriggerCs mee;
    public static bool UserCreatedLevelComplete;
    public static bool Islevelcompleted;
    GameObject coinEffectObject;

    bool nextLevel;

    // Use this for initialization
    void Start () {
        Islevelcompleted = false;
        EditorlevelComplete = false;
        finish = false;
        mee = this;
        coinEffectObject = GameObject.Find("coinParticlesEffect");
    }

    /// <summary>
    /// The method names passed to Invoke are strings, so renaming any of the three target methods
    /// silently stops its completion step.
    /// </summary>
    void OnTriggerEnter(Collider obj)
    {
        Debug.Log(obj.name + "  +++ lvl complete??");

        if(obj.name == "LevelComplete_End" || obj.name == "LevelComplete_End1")
        {

            Debug.Log("lvl complete??");
            Islevelcompleted = true;
            if (Application.loadedLevelName != "LEVEL_USERS")
            {
                Debug.Log("LevelCompleted");
                // Set before the crash check below, so outside LEVEL_USERS the end object and
                // anything touched afterwards no longer count as a crash.
                EditorlevelComplete = true;
               Invoke("Levelcomplete",3);
                
            }
            else
            {
                UserCreatedLevelComplete = true;
                Debug.Log(Menu.Isdialymode + " is dailymode");
                if (Menu.Isdialymode)
                {
                    Invoke("Dailymodecompleted", 3);
                }
                else
                {
                    Invoke("Downloadedlevel", 3);
                }
            }
        }


        if (obj.gameObject.tag == "Finish")
        {
            // Crossing the finish only counts when the bike has not already crashed. It also takes
            // control away from the player.
            if (!Motorcycle_Controller.crash)
            {
                finish = true;

				
				Motorcycle_Controller.isControllable = false;   
            }
        }
        else
        {

            if (!Motorcycle_Controller.crash && !EditorlevelComplete)
            {
                // Coins, inventory, savepoints and the rider's own named body parts are ignored.
                // Any other contact counts as a crash exactly once, because crash is checked
                // first, so Editortarget.count rises by one.
                if (obj.gameObject.tag != "Coin" && obj.name != "Head001" && obj.name != "Spine003" && obj.name != "LeftArm001" && obj.name != "Savepoint1"
                    && obj.name != "RightArm001" && obj.tag != "Inventory" && obj.tag != "Savepoint1")
                {
                    Motorcycle_Controller.crash = true;
                    Editortarget.count++;
                    Debug.Log("Now Crash :: " + obj.name);
                }
            }
        }
    }

    public void Levelcomplete()
    {
        Debug.Log("tut completed 111  " +TutorialCheck.inTutorialMoode);
        // Outside the tutorial, the completion GUITextures are switched on and every control
        // GUITexture is hidden so the buttons stop drawing.
        if (!TutorialCheck.inTutorialMoode)
        {
            MainView.mee.NewlevelCompletesetup.SetActive(true);

            foreach (Transform child in MainView.mee.NewlevelCompletesetup.transform )
            {
                child.GetComponent<GUITexture>().enabled = true;
            }
            foreach (Transform child in GameObject.Find("Controls").transform)
            {
                child.GetComponent<GUITexture>().enabled = false;
            }
        }
        else
        {
            // GUITexture positions are screen fractions, so y 0.35 and 0.26 place the image and
            // button in the lower half. After a 0.5 s delay each moves over 1 s, and the overlay
            // fades to 0.3 alpha.
            iTween.MoveTo(GameObject.Find("tutorcompleteimage").gameObject, iTween.Hash("y", 0.352613, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
            iTween.MoveTo(GameObject.Find("createlvlyes").gameObject, iTween.Hash("y", 0.26, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
            iTween.FadeTo(GameObject.Find("createAlpha").gameObject, iTween.Hash("alpha", 0.3, "time", 1, "delay", 0.5, "easetype", "easeOutExpo"));
        }

    }
   
    private void Update()
    {
       
        // Mouse button 0 is the left click, or a single touch on mobile.
        if (Input.GetMouseButtonDown(0))
        {
            clickcontrol(Input.mousePosition);
        }
    }

    void clickcontrol(Vector2 pos)
    {
        if (Application.loadedLevelName == "TutorialScene")
        {
            // GameObject.Find returns null for a missing or inactive object, which this check
            // guards against before the screen-rect test.
            if (GameObject.Find("createlvlyes"))
            {
                if (GameObject.Find("createlvlyes").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
                {
                    // Leaves tutorial and test mode and clears EditorlevelComplete before
                    // switching scenes, because these statics would otherwise carry into the
                    // editor. The Loading scene then reads loading.levelname.
                    TutorialCheck.inTutorialMoode = false;
                    MainView.nowinTestMode = false;
                    EditorlevelComplete = false;
                    loading.levelname = "LevelEditor";
                    Application.LoadLevel("Loading");
                }

            }
        }
     }
    public void Dailymodecompleted()
    {
        Level_User.Isdailychallenge = true;
        Application.LoadLevel("Userlevelcomplete");
    }
    public void Downloadedlevel()
    {
        Debug.Log("BodyTrigger Downloadedlevel existing complete");
        Crashsetup.mee.NewlevelCompletesetup.SetActive(true);
        // Camera follow is switched off first; otherwise it would pull the camera straight back
        // from the origin.
        GameObject.Find("Main Camera").GetComponent<SmoothFollowCs>().enabled = false;
        GameObject.Find("Main Camera").transform.position = Vector3.zero;
        foreach (Transform child in GameObject.Find("Controls").transform)
        {
            child.GetComponent<GUITexture>().enabled = false;
        }
    }
    /// <summary>
    /// This is static and only this class sets it true; Start clears it for each level, as the
    /// menus' Start and the tutorial button do.
    /// </summary>
    public static bool EditorlevelComplete = false;
}
