/*
 * Drives a Unity menu scene. Start caches the scene's slider, rescales the active GUITextures
 * under this object to the screen width, loads the coin total and checks the once-a-day challenge,
 * then slides in either the main menu or, after a finished level, the level selection. Page
 * transitions are static methods that find each page by name and move, fade or scale it with
 * iTween, so callers need no instance. Static flags record which pages are open, and morecoinposs
 * places the coin button drawn in OnGUI. PlayerPrefs holds the challenge timing that
 * StoreTheTimings writes and validateDailyChallange reads.
 */
using UnityEngine;

public class Menu_Vallavex : MonoBehaviour
{
	public GameObject menu;
	public GameObject menubg;
	public GameObject settings;
	public GameObject userlvlpage;
	public GameObject levelSelectionPage;
	public GameObject storePage;
	public GameObject settingsPage;
	public GameObject upgradePage;
	public GameObject downloadpage;
	public GameObject dailychallange;
	public GameObject createlvl1;
	public GameObject selectthemepage;
	private GUITexture[] menutextures;
	private GUITexture[] menubgtexture;
	private GUITexture[] settingstextures;
	private GUITexture[] userlvltexture;
	private GUITexture[] allscreens;
	private GUITexture[] levelSelTextures;
	private GUITexture[] storePageTextures;
	private GUITexture[] settingsPageTextures;
	private GUITexture[] upgradePageTextures;
	private GUITexture[] downloadpagetexture;
	private GUITexture[] dailychallangetextures;
	private GUITexture[] createlvl1textures;
	private GUITexture[] selectthemetexture;
	
	/// <summary>
	/// Hours, minutes and days left until the daily challenge opens; calculateRemainingTime
	/// overwrites them, and only remainingTime reaches the timer text.
	/// </summary>
	int remainingTime=23;
	int remainingMinutes=60;
	int remainingDay=1;
	
	/// <summary>
	/// Scratch values shared by the resolution helpers; buttoncalculations must fill them in the
	/// order xval, xdashval, ydashval, zval because each later one reads an earlier one.
	/// </summary>
	float xval;
	float xdashval;
	float ydashval;
	float zval;
	
	/// <summary>
	/// Divisor for the coin button's y position in OnGUI. Methods that show the coins set it to
	/// Screen.width and those that cover it set -10; it must not be zero, as the division is
	/// between integers.
	/// </summary>
	static int morecoinposs;
	public static bool InMenuActive;
	public static bool InOptionsActive;
	public static bool InUserlvlActive;
	public static bool Inselectthemeactive;
	public static bool downloadlvlactive;
	
	public GUIStyle moreCoins;
	
	public static string coinsformenu;
	
	public static Menu_Vallavex mee;
	/// <summary>
	/// Cached once in Start because GameObject.Find only finds active objects, and userlvlDown
	/// deactivates the slider, so a later lookup would return null.
	/// </summary>
	private static GameObject Slidercontrol;
	int dailyTime=0;
	public static bool canPlayChallenge=false;
	GUIText dailyTimerText;
	void Start ()
	{
		mee = this;
		Slidercontrol = GameObject.Find("sliderVertical");
		
		
		// Starts with the coin button pushed up, matching the user-level page being treated as
		// open.
		morecoinposs = -10;
		
		InUserlvlActive = true;
		Inselectthemeactive = false;
		downloadlvlactive = false;
		
		moreCoins.fontSize = Screen.width / 45;

		menutextures = menu.transform.GetComponentsInChildren<GUITexture>();
		menubgtexture = menubg.transform.GetComponentsInChildren<GUITexture>();
		settingstextures = settings.transform.GetComponentsInChildren<GUITexture>();
		userlvltexture = userlvlpage.transform.GetComponentsInChildren <GUITexture>();
		levelSelTextures = levelSelectionPage.transform.GetComponentsInChildren<GUITexture>();
		storePageTextures = storePage.transform.GetComponentsInChildren<GUITexture>();
		settingsPageTextures = settingsPage.transform.GetComponentsInChildren<GUITexture>();
		upgradePageTextures = upgradePage.transform.GetComponentsInChildren<GUITexture>();
		downloadpagetexture = downloadpage.transform.GetComponentsInChildren <GUITexture>();
		dailychallangetextures = dailychallange.transform.GetComponentsInChildren <GUITexture>();
		createlvl1textures = createlvl1.transform.GetComponentsInChildren <GUITexture>();
		selectthemetexture = selectthemepage.transform.GetComponentsInChildren <GUITexture>();
		
		// Every active GUITexture under this object, its own included; inactive ones are not
		// returned and so are not rescaled.
		allscreens = this.transform.GetComponentsInChildren<GUITexture>();
		resolutionIndependent();
		
		// Read once, so the coin label shows the saved total as it was when the scene started.
		coinsformenu = PlayerPrefs.GetInt(gameEnum.Earnedcash).ToString();
		iTween.FadeTo(GameObject.Find("startblack").gameObject,iTween.Hash("alpha" , 0 , "time" , 1.2f , "delay" , 0.1 , "easytype" , "easeInExpo"));
		dailyTimerText=GameObject.Find("DailyChallangeTimer").GetComponent<GUIText>();
		dailyTimerText.fontSize=Screen.width/60;
		// Must run after dailyTimerText is found, because its branches write to that text.
		validateDailyChallange();
		// Coming back from a finished level opens level selection instead of the main menu;
		// clearing the flag makes the next load take the normal path.
		if(Menu.islevelcomplete == true)
		{	
			levelSelectionUp();
			Invoke("Userlvlout" , 0.1f);
			Menu.islevelcomplete = false;
			Invoke("Late1" , 0.6f);
			iTween.FadeTo(GameObject.Find("userblack").gameObject , iTween.Hash("alpha" , 0.0f , "time" , 0.8f , "delay" , 0.2 , "easetype" , "easeOutExpo"));
		}
		else
		{
			// After 0.6 s, Late slides the user-level page out and the main menu in, then fades
			// the black overlay away.
			Invoke("Late" , 0.6f);
		}
	}
	
	void Late()
	{
		userlvlDown();
		MenuUp();
		iTween.FadeTo(GameObject.Find("userblack").gameObject , iTween.Hash("alpha" , 0.0f , "time" , 0.8f , "delay" , 0.2 , "easetype" , "easeOutExpo"));
	}
	
	void Late1()
	{
		userlvlDown();
		iTween.FadeTo(GameObject.Find("userblack").gameObject , iTween.Hash("alpha" , 0.0f , "time" , 0.8f , "delay" , 0.2 , "easetype" , "easeOutExpo"));
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	void Userlvlout()
	{
		userlvlDown();
	}
	
	
	
	void OnGUI()
	{
		// Screen.height/morecoinposs is integer division. At 1280x720, -10 gives y = -72 while the
		// button is 1280/18 ≈ 71 px tall, so it sits fully above the screen; Screen.width gives
		// 720/1280 = 0, the top edge.
		if(GUI.Button(new Rect(Screen.width/1.42f,Screen.height/morecoinposs,Screen.width/3.5f, Screen.width /18f), coinsformenu , moreCoins))
		{
			
		}
	}
	
	
	/// <summary>
	/// Each page method looks its object up by name with GameObject.Find on every call, so the
	/// named object must exist and be active, or the .gameObject access throws.
	/// </summary>
	public static void upgradePageUp()
	{
		morecoinposs = Screen.width;
		iTween.MoveTo(GameObject.Find("upgradePage").gameObject , iTween.Hash("y" , 0.3f , "time" , 0.6f , "delay" , 0.2 , "easytype" , "easeOutExpo"));
		print("upgrade"); 
	}
	
	public static void upgradePageDown()
	{
		iTween.MoveTo(GameObject.Find("upgradePage").gameObject , iTween.Hash("y" , -0.8f , "time" , 0.8f , "delay" , 0.2 , "easytype" , "easeOutExpo"));
	}
	
	
	public static void storePageUp()
	{
		morecoinposs = Screen.width;
		iTween.MoveTo(GameObject.Find("StorePage").gameObject , iTween.Hash("y" , 0.3f , "time" , 0.8f , "delay" , 0.2 , "easytype" , "easeOutExpo"));
	}
	
	public static void storePageDown()
	{
		iTween.MoveTo(GameObject.Find("StorePage").gameObject , iTween.Hash("y" , -0.8f , "time" , 0.8f , "delay" , 0.05 , "easytype" , "easeOutExpo"));
	}
	
	
	public static void settingsPageUp()
	{
		iTween.MoveTo(GameObject.Find("SettingsPageBribevia").gameObject , iTween.Hash("y" , 0.3f , "time" , 0.8f , "delay" , 0.2 , "easytype" , "easeOutExpo"));
	}
	
	public static void settingsPageDown()
	{
		iTween.MoveTo(GameObject.Find("SettingsPageBribevia").gameObject , iTween.Hash("y" , -0.8f , "time" , 0.8f , "delay" , 0.05 , "easytype" , "easeOutExpo"));
	}
	
	//slelection page
	
	public static void levelSelectionUp()
	{
		iTween.MoveTo(GameObject.Find("SelectLevelPage").gameObject , iTween.Hash("y" , 0.3f , "time" , 0.8f , "delay" , 0.4 , "easytype" , "easeOutExpo"));
	}
	
	public static void levelSelectionDown()
	{
		iTween.MoveTo(GameObject.Find("SelectLevelPage").gameObject , iTween.Hash("y" , -0.8f, "time" , 0.8f , "delay" , 0.05 , "easytype" , "easeOutExpo"));
	}
	
	/// <summary>
	/// Sets the flag and re-enables the cached slider before sliding the page back to x = 0.
	/// </summary>
	public static void userlvlUp()
	{
		InUserlvlActive = true;
		morecoinposs = -10;
		if(Slidercontrol)
		Slidercontrol.SetActive(true);
		iTween.MoveTo(GameObject.Find("UserlvlPage").gameObject , iTween.Hash("x" , 0.0f , "time" , 0.6f , "delay" , 0.05 , "easytype" , "easeOutExpo"));
	}
	
	public static void userlvlDown()
	{
		InUserlvlActive = false;
		// The slider is missing when it was not found active at Start.
		if(Slidercontrol)
		{
			// Needs SliderControlVertical.mee to be set whenever the slider was found, since its
			// error text is hidden together with the slider.
			SliderControlVertical.mee.dataErrorText.gameObject.SetActive(false);
			Slidercontrol.SetActive(false);
		}
		iTween.MoveTo(GameObject.Find("UserlvlPage").gameObject , iTween.Hash("x" , -2.2f , "time" , 1.2f , "delay" , 0.05 , "easytype" , "easeInExpo"));
		print("Is exists");
	}
	
	public static void MenuUp()
	{
		InMenuActive = true;
		// Showing the main menu brings the coin button to the top edge; MenuDown pushes it off
		// again.
		morecoinposs = Screen.width;
		iTween.MoveTo(GameObject.Find("MenuPage").gameObject , iTween.Hash("y" , 0.0f , "time" , 0.8f ,"delay" , 0.05 , "easytype" , "easeOutExpo"));
	}
	
	public static void MenuDown()
	{
		morecoinposs = -10;
		InMenuActive = false;
		iTween.MoveTo(GameObject.Find("MenuPage").gameObject , iTween.Hash("y" , -1.0894f , "time" ,0.8f , "delay" , 0.05 , "easytype" , "easeInExpo"));
	}
	
	public static void DownloadlvlUp()
	{
		Downloadlvlbtn.lvlnametext = 2.9f;
		downloadlvlactive = true;
		iTween.FadeTo(GameObject.Find("Downloadblurbg").gameObject ,iTween.Hash("alpha" , 0.5f ,"time" ,1.8f ,"delay" , 0.05 ,"easetype" , "easeOutExpo"));
		iTween.MoveTo(GameObject.Find("DownloadlvPage").gameObject , iTween.Hash("y" , 0.0f , "time" , 0.8f ,"delay" , 0.05 , "easetype" , "easeOutExpo"));
		// The horizontal slider snaps into place with zero time, while DownloadlvlDown animates it
		// away over 0.8 s.
		iTween.MoveTo(GameObject.Find("sliderHorizontal").gameObject, iTween.Hash("y",-5.815f, "time"  ,0f, "delay",0, "easetype", "easeOutExpo"));
	}
	
	public void DownloadlvlDown()
	{
		downloadlvlactive = false;
		Downloadlvlbtn.lvlnametext = -1.6f;
		iTween.FadeTo(GameObject.Find("Downloadblurbg").gameObject , iTween.Hash("alpha" , 0f , "time" , 0.5f , "delay" , 0.01 , "easetype" , "easeOutExpo"));
		iTween.MoveTo(GameObject.Find("DownloadlvPage").gameObject , iTween.Hash("y" , -1.083333f , "time" ,0.8f , "delay" , 0.05 , "easetype" , "easeOutExpo"));
		iTween.MoveTo(GameObject.Find("sliderHorizontal").gameObject, iTween.Hash("y", -5.9f, "time" , 0.8f, "delay" , 0.05, "easetype" , "easeOutExpo"));
	}
	
	public static void CreatelvlUp()
	{
		iTween.FadeTo(GameObject.Find("Creteblurbg").gameObject ,iTween.Hash("alpha" , 0.5f ,"time" ,1.8f ,"delay" , 0.05 ,"easetype" , "easeOutExpo"));
		iTween.MoveTo(GameObject.Find("CreatePage1").gameObject , iTween.Hash("y" , 0.0f , "time" , 0.8f ,"delay" , 0.05 , "easetype" , "easeOutExpo"));
		iTween.MoveTo(GameObject.Find("slidercreateHorizontal").gameObject, iTween.Hash("y",-9.105f, "time"  ,0f, "delay",0, "easetype", "easeOutExpo"));
	}
	
	public static void CreatelvlDown()
	{

		iTween.FadeTo(GameObject.Find("Creteblurbg").gameObject , iTween.Hash("alpha" , 0f , "time" , 0.5f , "delay" , 0.01 , "easetype" , "easeOutExpo"));
		iTween.MoveTo(GameObject.Find("CreatePage1").gameObject , iTween.Hash("y" , -1.08f , "time" ,0.8f , "delay" , 0.05 , "easetype" , "easeOutExpo"));
		iTween.MoveTo(GameObject.Find("slidercreateHorizontal").gameObject, iTween.Hash("y", -10.105f, "time" , 0.8f, "delay" , 0.05, "easetype" , "easeOutExpo"));
	}
	
	public static void OptionsUp()
	{
		InOptionsActive = true;
		iTween.MoveTo(GameObject.Find("SettingsPage").gameObject , iTween.Hash("y" , 0.0f , "time" , 0.8f , "delay" , 0.05 , "easytype" , "easeOutExpo"));
	}
	
	public static void OptionsDown()
	{
		InOptionsActive = false;
		iTween.MoveTo(GameObject.Find("SettingsPage").gameObject , iTween.Hash("y" , -0.3972841f , "time" , 0.8f , "delay" , 0.05 , "easytype" , "easeInExpo"));
	}
	
	public void DailychallangeUp()
	{
		morecoinposs = -10;
		// The popup grows from scale zero with a spring ease; DailychallangeDown shrinks it back
		// to zero, which hides it.
		iTween.ScaleTo(GameObject.Find("DialyChallengepopup").gameObject , iTween.Hash ("x" , 0.55 , "y" , 0.6, "time" , 0.4 , "delay" , 0.05 , "easetype" , "spring"));
		iTween.MoveTo(GameObject.Find("DialychallengePlaylvlBtn").gameObject , iTween.Hash ("y" , 0.3428846f , "time" , 0.5f , "delay" , 0.05 , "easytype" , "easeOutExpo"));
		iTween.MoveTo(GameObject.Find("dailypopupclose").gameObject , iTween.Hash ("y" , 0.7537314f , "time" , 0.5f ,"delay" , 0.05 , "easytype" , "easeOutExpo"));
	}
	
	public static void DailychallangeDown()
	{
		morecoinposs = Screen.width;
		iTween.ScaleTo(GameObject.Find("DialyChallengepopup").gameObject , iTween.Hash ("x" , 0f , "y" , 0f, "time" , 0.4 , "delay" , 0.01 , "easetype" , "easeInBack"));
		iTween.MoveTo(GameObject.Find("DialychallengePlaylvlBtn").gameObject , iTween.Hash ("y" , -0.3083245f, "time" , 0.8f , "delay" , 0.01 , "easytype" , "easeinExpo"));
		iTween.MoveTo(GameObject.Find("dailypopupclose").gameObject , iTween.Hash ("y" , -0.2450356f , "time" , 0.8f ,"delay" , 0.01 , "easytype" , "easeInExpo"));
	}
	
	public static void SelectthemeUp()
	{
		Inselectthemeactive = true;
		iTween.MoveTo(GameObject.Find("SelectThemePage").gameObject , iTween.Hash("y" , 0.3f , "time" , 0.8f , "delay" , 0.1 , "easytype" , "easeOutExpo"));
	}
	
	public static void SelectthemeDown()
	{
		Inselectthemeactive = false;
		iTween.MoveTo(GameObject.Find("SelectThemePage").gameObject , iTween.Hash("y" , -1.4f , "time" , 0.8f , "delay" , 0.05 , "easytype" , "easeInExpo"));
	}
	
	private void resolutionIndependent()
	{
		// Tag "bg" marks full-screen backgrounds, which get an inset exactly the screen size
		// centred on the object; everything else keeps its own aspect ratio and is scaled by
		// Screen.width / 1280.
		for(int i=0;i<allscreens.Length;i++)
		{
			if(allscreens[i].gameObject.tag!="bg")
			{
				// The helpers reduce to width = Screen.width * w / 1280 and height = Screen.width
				// * h / 1280, the 480 cancelling out. For w = 200, h = 100 on a 640 px wide
				// screen: xval = 2, xdashval = 75, ydashval = 6.4, zval = 12.8, giving a 100 x 50
				// inset.
				buttoncalculations(allscreens[i].pixelInset.width,allscreens[i].pixelInset.height,1280,480);
				// The negative half-size offsets centre the inset on the object's position, here
				// (-50, -25) for the example above.
				allscreens[i].pixelInset = new  Rect(-(Screen.width/ydashval)/2,-(Screen.width/zval)/2,(Screen.width/ydashval),(Screen.width/zval));
			}
			else
			{
				allscreens[i].pixelInset = new  Rect(-Screen.width/2,-Screen.height/2,Screen.width,Screen.height);
			}
		}
	}
	private void xfun(float buttonwidth , float buttonheight)
	{
		xval = buttonwidth/buttonheight;
	}
	
	private void xdashfun(float buttonwidth, float pageres,float minscreen)
	{
		xdashval = (buttonwidth*minscreen)/pageres;
	}
	
	private void ydashfun(float minscreen,float xdashval)
	{
		ydashval = minscreen/xdashval;
	}
	
	private void zfun()
	{
		zval = xval*ydashval;
	}
	
	/// <summary>
	/// Order matters: ydashfun reads xdashval and zfun reads xval and ydashval, so calling these
	/// out of order would mix in the previous button's values.
	/// </summary>
	private void buttoncalculations(float buttonwidth , float buttonheight , float pageres , float minscreen)
	{
		xfun(buttonwidth,buttonheight);
		xdashfun(buttonwidth,pageres,minscreen);
		ydashfun(minscreen,xdashval);
		zfun();
	}

	public void validateDailyChallange()
	{
		// Missing keys default to 0. Since DateTime.Day is never 0 and every hour is at least 0, a
		// first run always takes the first branch and may play.
		if(!PlayerPrefs.HasKey("dailyTime"))
		{
			PlayerPrefs.SetInt("dailyTime",0);
		}
		if(!PlayerPrefs.HasKey("dailyDay"))
		{
			PlayerPrefs.SetInt("dailyDay",0);
		}
		
		if(!PlayerPrefs.HasKey("dailyMinute"))
		{
			PlayerPrefs.SetInt("dailyMinute",0);
		}
		
		
		dailyTime=PlayerPrefs.GetInt("dailyTime");

		int lastDay=PlayerPrefs.GetInt("dailyDay");
		
		print("dailyTimePRef"+dailyTime+"dailyTime"+System.DateTime.Now.Hour);
		print("dailyDayPRef"+lastDay+"dailyDay"+System.DateTime.Now.Day);
		
		// Day is day of month only. With stored day 5, hour 18: day 6 at 20:00 passes here; day 6
		// at 10:00 fails both tests and waits; day 7 at 10:00 passes the second test since 7 > 6.
		// After a month rollover, stored 31 and today 1, only the hour test can open it.
		if((System.DateTime.Now.Day!=lastDay) && (System.DateTime.Now.Hour>=dailyTime))
		{
			canPlayChallenge=true;
			print("You Can play it");
			dailyTimerText.text="Proceed";
		}
		else if(System.DateTime.Now.Day > lastDay+1)
		{
			print("You Can play it day is more");
			canPlayChallenge=true;
			dailyTimerText.text="Proceed";
		}
		
		else
		{
			print("No you cant");
			canPlayChallenge=false;
			calculateRemainingTime();
		}

		print(" remaining minutes :: "+remainingMinutes);
	}
	
	/// <summary>
	/// Records the current hour, day of month and minute; validateDailyChallange compares against
	/// the stored hour and day on the next Start.
	/// </summary>
	public void StoreTheTimings()
	{
		
		PlayerPrefs.SetInt("dailyTime",System.DateTime.Now.Hour);
		PlayerPrefs.SetInt("dailyDay",System.DateTime.Now.Day);
		
		PlayerPrefs.SetInt("dailyMinute",System.DateTime.Now.Minute);

	}
	
	void calculateRemainingTime()
	{
	
		int currentHour=System.DateTime.Now.Hour;
		// currentHour is only printed below; the calculations use DateTime.Now.Hour directly.
		if(currentHour==0)currentHour=24;
		
		
		dailyTime=PlayerPrefs.GetInt("dailyTime");
		
		// A stored hour of 0 is treated as 24, so midnight counts as the end of the day: stored 0
		// at 03:00 gives 24 - 3 - 1 = 20.
		if(dailyTime==0)dailyTime=24;
		
		// The result is one less than the whole hours until the stored hour comes round again.
		// Stored 18 at 10:00 gives 18 - 10 - 1 = 7; stored 10 at 14:00 gives 24 - 4 - 1 = 19.
		if(dailyTime>System.DateTime.Now.Hour)
		{
		
			remainingTime=dailyTime-System.DateTime.Now.Hour-1;
			print("b");
		}
		else
		{
			remainingTime=24-(System.DateTime.Now.Hour -dailyTime)-1;
			print("a");
		}
		print("remainingTime"+remainingTime+" dailyTime"+dailyTime+" curretHour"+currentHour);
		
		// At 1 or 0 hours the timer text is left as it was.
		if(remainingTime>1)
		dailyTimerText.text="Wait "+remainingTime+" Hr's";
		
		// Both differences can be negative, for example stored minute 10 at :40 gives -30; they
		// are kept only in fields and logged.
		remainingMinutes=PlayerPrefs.GetInt("dailyMinute")-System.DateTime.Now.Minute;
		remainingDay = PlayerPrefs.GetInt("dailyDay")-System.DateTime.Now.Day;
	}
}
