/*
 * Runs the camera intro for a race: while the static StartPrev is false, Update eases the camera
 * toward Targetobj, and after five seconds, or at once through SkipIntro, enableCam hands the
 * camera to SmoothFollowCs and starts the game. StartPrev is static and stays true, so later scene
 * loads skip the intro.
 */
using UnityEngine;

public class MoveCamera : MonoBehaviour {
    public GameObject Targetobj;
    public static bool StartPrev;
    public GameObject bg;
    public GameObject player;
    public GameObject textstart;
    public GameObject uibtns;

    public static MoveCamera mee;

    int countdown = 3;
    // Use this for initialization

    void Awake()
    {
      
    }

    void Start () {
        Debug.Log("level editor....");
        mee = this;
        if (StartPrev == false)
        {
            bg.SetActive(true);
            Invoke("enableCam", 5);
        }
        else
        {
            enableCam();
        }

        
    }
	
	// Update is called once per frame
	void Update () {
        if (StartPrev == false)
        {
            // Lerp by deltaTime*0.8 closes a fixed share of the remaining gap each frame, about
            // 1.3% at 60 fps, so the camera slows as it nears the target.
            transform.position = Vector3.Lerp(transform.position, Targetobj.transform.position, Time.deltaTime * 0.8f);
            // Rotation only starts matching the target once the camera is no more than 5 units
            // past it on x.
            if (Targetobj.transform.position.x + 5 >= transform.position.x)
            {
                transform.rotation = Quaternion.Slerp(transform.rotation, Targetobj.transform.rotation, Time.deltaTime * 0.5f);
            }

        }


    }

    void enableCam()
    {
        SmoothFollowCs.angle = 20f;
        StartPrev = true;
        // Disabling this component stops Update and with it the intro movement.
        GetComponent<MoveCamera>().enabled = false;

        startGame();
    }

    void StartCountDown()
    {
        // Shows 3, 2, 1 one second apart, then Go, and calls startGame a second after Go.
        if (countdown == 0)
        {
            textstart.GetComponent<TextMesh>().text = "Go";
            iTween.ScaleFrom(textstart, iTween.Hash("x", 0, "y", 0, "easetype", iTween.EaseType.easeInCirc));
            Invoke("startGame", 1);
            iTween.FadeTo(bg, iTween.Hash("alpha", 0, "easetype", iTween.EaseType.easeInCirc));

            
        }
        else
        {
            textstart.GetComponent<TextMesh>().text = "" + countdown;
            iTween.FadeFrom(textstart, iTween.Hash("alpha", 0, "easetype", iTween.EaseType.easeInCirc));
            countdown--;
            Invoke("StartCountDown", 1);



        }
    }

    public void SkipIntro()
    {
        // Cancelling first keeps the scheduled enableCam from running a second time later.
        CancelInvoke("enableCam");
        enableCam();
    }

    void startGame()
    {
        print("start game");
        textstart.GetComponent<TextMesh>().text =string.Empty;
        Gamestarted = true;

        GetComponent<SmoothFollowCs>().enabled = true;
        if(SoundManager.obj)
        {
            SoundManager.obj.stopBikeSound();
            SoundManager.obj.playBikeSound(1, 0f, true);
        }
    
        // Only in multiplayer against AI does the opponent start accelerating, half a second after
        // the game starts.
        if (Menu_BikeMaster.IsMultiPlayer && Menu_BikeMaster.Is_Ai)
        {
            Invoke("aiplay", 0.5f);
        }
    }
    void aiplay()
    {
        RBikeOpponent.Instance.startAcceration();
    }
    public static bool Gamestarted=false;
}
