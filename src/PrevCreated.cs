using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows one of the player's own created levels, with its code and a name, and routes taps to play,
/// edit or share it. Play and share answer only when the shared edit-mode flag is off, and edit
/// only when it is on.
/// </summary>
public class prevCreated : MonoBehaviour {

   
	public  string levelName=string.Empty;
	public GameObject playBtn;
	public Image createlvlGui;
	public GameObject editlvl;
	public GameObject published;
	public GameObject sharebtn;
	public static bool lvledit;
	public Text createdlvlcode;
	public Text totalPlays;
	public Text EditText;
	public Text lvlname;
    public string NameStringUname = "users";
    void Awake()
    {

    }

    // Use this for initialization
    void Start()
    {
		createdlvlcode.text = ""+levelName;
        lvlname.text = "" + NameStringUname;
    }
    /// <summary>
    /// Hit-tests the screen point against each button's GUITexture rectangle. The three checks are
    /// separate, so one point can trigger more than one action.
    /// </summary>
    void clickcontrol(Vector2 pos)
    {
		if (playBtn.GetComponent<GUITexture>().GetScreenRect().Contains(pos) == true && playBtn.activeInHierarchy==true && SlidercreatelvlControlHorizontal.createlvledit == false)
        {
            PlayLevel();
        }
		if (editlvl.GetComponent<GUITexture>().GetScreenRect().Contains(pos) == true && editlvl.activeInHierarchy==true && SlidercreatelvlControlHorizontal.createlvledit == true)
		{
			EditLevel ();
		}

		if (sharebtn.GetComponent<GUITexture>().GetScreenRect().Contains(pos) == true && sharebtn.activeInHierarchy==true && SlidercreatelvlControlHorizontal.createlvledit == false)
		{
			print ("sam sharing levelname="+levelName);
            LevelParser.shareMyLevelCode(levelName);
		}
    }
	public static string overwriteLevelName=string.Empty;
	public void EditLevel(){
        print("Edit Level");
        Menu.InCrateLvl = false;
        Menu.InDownloadLvl = false;
        // Stores the name statically and sets lvledit before loading, so both are in place when
        // the level data is fetched with true.
        overwriteLevelName=levelName;
		lvledit=true;
		LevelParser.mee.getLevelDataAt(levelName,true); 
	}
    public void PlayLevel()
    {
        print("playlevel" + levelName);
		LevelParser.mee.getLevelDataAt(levelName,false); 
		  Menu.InCrateLvl = false;
        Menu.InDownloadLvl = false;
    }
	public void Share(){
		print("Share..levelName="+levelName);
	    AdsManagerOld.mee.ShareFBMatch3(9,levelName);
	}
}
