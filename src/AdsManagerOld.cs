/*
 * Gives other scripts one shared object, reached through the static mee field, for ad, score,
 * rating and share requests. The level ad methods only store the level and log a line. Sharing
 * carries the logic: ShareFBMatch3 picks a message and sets static flags (givecoins, bikeunlock,
 * ShareNumm), then hands the text to FacebookHandler.Instance.Share through ApiShareNew.
 * ShareCallBack reads givecoins and ShareNumm to close the upgrade share pop-up, then clears
 * ShareNumm. Picture callbacks either store the player's texture and raise
 * ProfilepicDownloadedEvent, or turn an opponent texture into a sprite for DemoGUI.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AdsManagerOld : MonoBehaviour {

    public static string myName = string.Empty;

    private int LevelCount;

    /// <summary>
    /// Set to this instance in Awake, so whichever manager woke last is the one other scripts reach
    /// through this static field.
    /// </summary>
    public static AdsManagerOld mee;
	private delegate void LoadPictureCallback(Texture texture);

    public static Texture2D myPicture;
    
	// Use this for initialization
	void Awake()
    {
        mee = this;
    }


	// Use this for initialization
	void Start()
    {

	}

	void SetInit()
    {
	}

	/// <summary>
	/// Setting timeScale to 0 while the game is not shown freezes time-scaled movement, physics
	/// steps and scaled waits; any shown state puts it back to 1.
	/// </summary>
	void OnHideUnity(bool isGameShown) {
		if (!isGameShown) {
			Time.timeScale = 0;

		} else {
			Time.timeScale = 1;
		}
	}

	// Update is called once per frame
	void Update()
    {

	}
   
	/// <summary>
	/// Like the three ad methods after it, this only stores CurrentLevel in LevelCount and writes a
	/// tag to the log.
	/// </summary>
	public void MenuAd(int CurrentLevel)
    {
        LevelCount = CurrentLevel;
        Debug.Log("menupage ads");
    }

    public void IngameAd(int CurrentLevel)
    {
        LevelCount = CurrentLevel;
        Debug.Log("ingame ads");
    }
    public void LevelCompAd(int CurrentLevel)
    {
        Debug.Log("lc ads");
        LevelCount = CurrentLevel;
    }
    public void LevelFailAd(int CurrentLevel)
    {
        Debug.Log("lf ads");
        LevelCount = CurrentLevel;
    }

    public void LC_WITH_DELAY()
    {
		Debug.Log("lcwith ads");
    }

    public void LF_WITH_DELAY()
    {
		Debug.Log("lfwith ads");
    }



    public void PushLeaderBoardScore(long score)
    {
    }

    public void Authenticate()
    {
    }

    public void ShowAchievements()
    {
    }

    public void ShowLeaderBoard()
    {
    }

    public void loadAdmobNow()
    {
    }

    public void UnlockAchivement(string accNumber)
	{
    }

    public void rateMeURL()
    {
        Application.OpenURL("https://itunes.apple.com/us/app/born-biker/id1156100093?ls=1&mt=8");
    }

    public void HideGplus()
    {
    }

    private string meQueryString = "/v2.0/me?fields=id,first_name,friends.limit(30).fields(first_name,id,picture.width(128).height(128)),invitable_friends.limit(30).fields(first_name,id,picture.width(128).height(128),devices)";
    
     public static event ProfilePicDownloaded ProfilepicDownloadedEvent;

     /// <summary>
     /// The cast uses as, so a texture that is not a Texture2D leaves myPicture null. The null
     /// check on the event means nothing is raised when no listener has subscribed.
     /// </summary>
     void MyPictureCallback(Texture texture)
     {
         Debug.Log("MyPictureCallback Done");

         myPicture = texture as Texture2D;
          if (ProfilepicDownloadedEvent != null)
             ProfilepicDownloadedEvent();       
     }

     void PictureCallback(Texture texture)
     {
         if (texture == null)
             return;

         Texture2D regularTexture = texture as Texture2D;
         // The sprite covers the whole texture, and its pivot sits at the bottom-left corner (0,0)
         // rather than the centre.
         DemoGUI.Instance.OpponentProfileImg = Sprite.Create(regularTexture, new Rect(0, 0, regularTexture.width, regularTexture.height), new Vector2(0, 0));

     }

     void LoadPictureAPI(string url, LoadPictureCallback callback)
     {
     }

     public void LoadmyImage()
     {
     }

    public void LoadImage(string url)
    {
        LoadPictureAPI(url, PictureCallback);
    }

    /// <summary>
    /// A coroutine: it yields until the WWW request has finished, then passes the downloaded
    /// texture to the callback.
    /// </summary>
    IEnumerator LoadPictureEnumerator(string url, LoadPictureCallback callback)
    {
        WWW www = new WWW(url);
        yield return www;
        callback(www.texture);
    }

    private static List<object> invitableFriends = null;

    public static List<string> allIDsToInvite = new List<string>();

    public static bool givecoins = false;
    public bool isFromShare;
    public bool isFromInvite;
    public static int ShareNumm = 0;

    public static bool bikeunlock = false;

    /// <summary>
    /// Example: type 9 with newtxt "ABC" ends with a text ending in "Level code: ABC" and ShareNumm
    /// 9. Type 3 clears isFromShare and sets bikeunlock. Type 4 sets givecoins, but only after the
    /// share call has returned.
    /// </summary>
    public void ShareFBMatch3(int type = 1, string newtxt = "")
    {
        isFromShare = true;
        bikeunlock = false;
        givecoins = false;
        if (type == 3)
        {
            isFromShare = false;
            bikeunlock = true;
        }

        Debug.Log(publishPop_BM.sharestring + "  share type : " + type);
        string mytext = string.Empty;
        mytext = "I Love Playing #BornBiker Multiplayer Game, Try and beat me in this racing adventure!";

        // A non-empty sharestring beats type 1: the else-if below then picks the level-code text
        // for any type. Types 6, 7, 8 and 9 overwrite whatever text was picked here.
        if (type == 1 && publishPop_BM.sharestring == string.Empty)
        {
            mytext = "I Love Playing #BornBiker Multiplayer Game, Try and beat me in this racing adventure!";
        }
        else if (type == 2 || publishPop_BM.sharestring != string.Empty)
        {
            mytext = "I have created my own level. Level code: " + publishPop_BM.sharestring + ", play now.";
        }
        if (type == 5)
            ShareNumm = 5;

        if (type == 6)
        {
            mytext = "I Love Playing #BornBiker Multiplayer Game, Try and beat me in this racing adventure!";
            ShareNumm = 6;
        }
        if (type == 7)
        {
            mytext = "I have created my own level in Born Biker game. Level code: " + prevDonloaded.mee.levelName +" play now";
            ShareNumm = 7;
        }
        if (type == 8)
        {
            mytext = "#BornBiker new multiplayer bike racing game come and join with me..!";
                ShareNumm = 8;
        }
        if (type == 9)
        {
            mytext = "I have created my own level in Born Biker game, play now. Level code: " + newtxt;
            ShareNumm = 9;
        }


        // isFromShare is true only while this call runs, and stays false for type 3.
        ApiShareNew(mytext);
        isFromShare = false;

        if (type == 4)
        {
            givecoins = true;
        }

    }

    public void ApiShareNew(string Description = " I love BornBiker Come and join with me.")
    {
        FacebookHandler.Instance.Share(string.Empty, string.Empty, Description);
    }

    public void ApiShare(string Description = " I love BornBiker Come and join with me.")
    {
    }
    public static string inviteText = string.Empty;

    public void InviteForLevelEditor(int type = 1)
    {
        // Like isFromShare, isFromInvite is true only for the length of the Share call.
        isFromInvite = true;
        // Only type 2 writes inviteText. Any other type shares whatever the static field already
        // holds, which is empty until a type 2 call has run.
        if (type == 2)
        {
            inviteText = "This is so cool! I have created a customised level code: " + LevelParser._FileName + " Try this challenge and tap to Play this level now!";
        }
        FacebookHandler.Instance.Share(string.Empty, string.Empty, inviteText);

        isFromInvite = false;

    }

    void ShareCallBack()
    {

        // Closing the pop-up depends on a type 4 share (givecoins) or a type 6 share. ShareNumm is
        // reset either way, so a second callback does not close it again.
        if (givecoins || ShareNumm == 6)
        {
            givecoins = false;
            UpgradeController_BM.mee.CloseSharepop();
        }

        ShareNumm = 0;
    }
    public delegate void ProfilePicDownloaded();
}
