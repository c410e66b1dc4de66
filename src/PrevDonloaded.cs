using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows one downloaded level's code and uploader name, showing "--" when no name is set, and plays
/// the level when its button is tapped.
/// </summary>
public class prevDonloaded : MonoBehaviour
{
	public static prevDonloaded mee;
	public GameObject playBtn;
	public string levelName;
	public Image myLvlGui;
	public Text downloadlvlcodetext;
	public Text usernametxt;
	private bool playactive;
	public string username = string.Empty;
    // Use this for initialization
    void Start()
    {
		// mee points at whichever instance started last.
		mee = this;
		playactive = true;
		downloadlvlcodetext.text = ""+levelName;
		if(username == string.Empty){ username = "--"; }
		usernametxt.text = ""+username;
    }


    void clickcontrol(Vector2 pos)
    {
        // playactive turns off after the first play, so further taps here do nothing; a direct
        // call to PlayDLoadedLevel still loads the level.
        if (playBtn.GetComponent<GUITexture>().GetScreenRect().Contains(pos) == true && playactive==true)
        {
            PlayDLoadedLevel();
          }
    }
    public void PlayDLoadedLevel()
    {
		  Menu.InCrateLvl = false;
        Menu.InDownloadLvl = false;
        print("playlevel" + levelName);
        LevelParser.mee.getLevelDataAt(levelName, false);
		playactive=false;
    }
	public void Share(){
		print("Share..levelName="+levelName);
	    AdsManagerOld.mee.ShareFBMatch3(9,levelName);
	}
}
