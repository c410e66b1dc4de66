/*
 * Runs the new-level panel. Enabling it plays staggered entry tweens and resets the distance
 * choice. The typed name decides whether the create button is usable, and OpenEditor saves that
 * name before it loads the editor. On the first call it shows a tutorial prompt instead; the
 * prompt either opens the tutorial scene or calls OpenEditor again, which then loads the editor
 * because Onceshow is now set.
 */
using UnityEngine;
using UnityEngine.UI;

public class CreateNewLevel_BM : MonoBehaviour {

    public UserLevels_BM userLvlsScriptRef;
    public CreatedLevels_BM createdLvlsScripRef;

    public GameObject[] objectsType1;
    public GameObject[] objectsType2;
    public GameObject[] objectsType3;
    float val = 1000f;
	public GameObject Seethetutobj;

    public Button[] distanceBtns;
    Button btn;
    public InputField inputVal;
    public Button createLvlBtn;


    public string playerNametext = string.Empty;



    public void Closeseethetut()
    {
        Seethetutobj.SetActive(false);
        OpenEditor();

    }
    public void Gototut()
    {
        loading.LoadTheLevel("LevelEditor_tut_new");

        CreatedLevels_BM.showWeb();
        Seethetutobj.SetActive(false);

    }
  
	void Start ()
    {
        playerNametext = string.Empty;
		if (Seethetutobj) {
			Seethetutobj.SetActive(false);

		}

    }


    void OnEnable()
    {

        foreach (GameObject obj in objectsType1)
        {
            iTween.Stop(obj);
            // Each object in this group slides down from val units above its place over 1.5
            // seconds.
            iTween.MoveFrom(obj, iTween.Hash("y", obj.transform.position.y + val, "time", 1.5f, "delay", 0f));
        }

        float delay = 0.3f;

        foreach (GameObject obj in objectsType2)
        {
            iTween.Stop(obj);
            // Scale-ins start 0.3 seconds in and follow every 0.2 seconds: 0.3, 0.5, 0.7.
            iTween.ScaleFrom(obj, iTween.Hash("Scale", Vector3.zero, "time", 0.5f, "delay", delay));
            delay += 0.2f;
        }

        delay = 0f;

        foreach (GameObject obj in objectsType3)
        {
            iTween.Stop(obj);
            // This group rises from val units below, staggered by 0.3 seconds from 0.
            iTween.MoveFrom(obj, iTween.Hash("y", obj.transform.position.y - val, "time", 0.5f, "delay", delay));
            delay += 0.3f;
        }

        // The first button starts disabled, the same state SelectedDistance(250) leaves.
        distanceBtns[0].interactable = false;
        Menu.lvldistance = 1;
        distanceBtns[1].interactable = true;
        distanceBtns[2].interactable = true;
    }
	



    public void Close()
    {
        this.gameObject.SetActive(false);
    }

    public void Open()
    {
        this.gameObject.SetActive(true);
    }

    public void Back()
    {
        Close();
        createdLvlsScripRef.Open();
    }

    public void OpenEditor()
    {
        Debug.Log(" inputVal"+  inputVal.text);
        playerNametext = inputVal.text;
        PlayerPrefs.SetString(PlayerPrefManager.Last_UserName, playerNametext);
        // Onceshow defaults to false, so only the first call shows the prompt and turns on help
        // mode.
        if (PlayerPrefs.GetString("Onceshow", "false") == "false")
        {

            Tutorialhelp.HelpMode = true;
            PlayerPrefs.SetString("Onceshow", "true");
            Seethetutobj.SetActive(true);
        }
        else
        {
            Seethetutobj.SetActive(false);
            Tutorialhelp.HelpMode = false;
			loading.LoadTheLevel("LevelEditor");
        }
    }


    public void checkToactivateCreateBtn()
    {
        // Any non-empty text, even spaces only, enables the create button.
        if(inputVal.text != string.Empty)
        {
            createLvlBtn.interactable = true;
        }
        else
        {
            createLvlBtn.interactable = false;
        }

    }

    public void SelectedDistance(int distance)
    {
        Debug.Log("selected distance" + distance);
        // Every button is enabled first and then the chosen one is disabled; 250, 500 and 1000 set
        // lvldistance to 1, 2 and 3, and any other value leaves all buttons enabled and
        // lvldistance unchanged.
        foreach (Button btn in distanceBtns)
        {
            btn.interactable = true;
        }

        if (distance == 250)
        {
            distanceBtns[0].interactable = false;
            Menu.lvldistance = 1;
        }

        if (distance == 500)
        {
            distanceBtns[1].interactable = false;
            Menu.lvldistance = 2;
        }

        if (distance == 1000)
        {
            distanceBtns[2].interactable = false;
            Menu.lvldistance = 3;
        }
        
    }
}
