/*
 * Loads, saves and publishes user-made levels kept as small XML documents, and also runs a
 * countdown timer and a version-check popup. A level comes either from PlayerPrefs or from a
 * server fetch. getLevelDataAt parses local XML at once. The server path runs a coroutine that
 * sets parseOneLevelReady, which Update polls to call readDataOneLevelready on the main loop.
 * parseLevelXMAndLCreateObjs keeps the el nodes in the static allnodes and loads a scene, and
 * loadMyObjectsAfterSceneLoad must then run in that scene to build them. Saving goes the other
 * way: getallobj_str serialises MainView.allobjs, and then either localSaveFun writes PlayerPrefs
 * or uploadLevel posts it and funtoRunAfterSavetoPlayfab records it.
 */
using System;
using System.Xml;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

public class LevelParser : MonoBehaviour {

    /// <summary>
    /// Level code used by every save path; getallobj_str inserts a '#' at index 6 when it has none
    /// before writing it into the XML.
    /// </summary>
    public static string _FileName = "dummy";
    public GUIStyle spublishStyle;
    /// <summary>
    /// Set elsewhere to restart the countdown; Update consumes it once, resetting the timer to 23
    /// hours, 59 minutes, 60 seconds and clearing the flag.
    /// </summary>
    public static bool dialychallenge = false;
    string[] atoz = new string[] {   "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "k", "L", 
                                    "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" };
    public GameObject loadingscreen;
    public GUITexture preloaderScreen;
    public GUITexture updateBtn, UpdatePopup, CloseBtn;
    public GUITexture publishpopup;
    public GUITexture publishpopupokbtn;
    public Material[] skybox;
    /// <summary>
    /// Countdown text built in Update as hours:minutes:seconds; sec counts down as a float while
    /// min and hou are whole units.
    /// </summary>
    string timedis;
    float sec;
    public static bool startime = false;
    int min, hou;
    public static GUIText displaytimer;
    /// <summary>
    /// Latest instance to run Start, kept across scene loads so static methods and other scenes can
    /// reach it.
    /// </summary>
    public static LevelParser mee;
    static string levelpath;
    /// <summary>
    /// Raised by getOneLevel when a fetch for play (not for display) finishes; Update clears it and
    /// calls readDataOneLevelready.
    /// </summary>
    public bool parseOneLevelReady = false;
    /// <summary>
    /// Result of the last server fetch, or null when that request failed.
    /// </summary>
    public XmlDocument Onelevel;
    /// <summary>
    /// El nodes of the most recently parsed level, kept static so loadMyObjectsAfterSceneLoad can
    /// build them after the scene change.
    /// </summary>
    static XmlNodeList allnodes;
    byte[] bytes;
    public bool UploadError;
    string XmlizedString = "<main></main>";
    private string countPlayedURL = "http://levels.example/levels/totalplayed.php?levelname=";
    private string versioncheckurl = "http://levels.example/levels/currentversion.php";
    private string levelURL = "http://levels.example/levels/getlevel.php?levelname=";
    private string publishURL = "http://levels.example/levels/publish.php";
    /// <summary>
    /// Compared as an integer with the server's reply in getCurrentVerion; any difference shows the
    /// update popup.
    /// </summary>
    private string mycurrentVerion = "21";
    /// <summary>
    /// The object survives scene loads, so the timer, level state and fetch results persist between
    /// scenes. On first run it seeds the two level lists in PlayerPrefs as empty and stores a user
    /// name from MironoJsonListParser.RandomString(6), which randomIDGenerator later prefixes to
    /// new level codes. It then starts the version check.
    /// </summary>
    void Start() {
        
        loadingscreen.gameObject.SetActive(false);
        DontDestroyOnLoad(gameObject);
        DontDestroyOnLoad(this);
        mee = this;
        startime = true;
        sec = 0;
        min = 0;
        hou = 0;
        displaytimer = GameObject.Find("CountDowntimer").GetComponent<GUIText>();
        // Font size scales with screen width; for example, 1920 pixels wide gives 32.
        displaytimer.fontSize = Screen.width / 60;
        
        //call once
        if (!PlayerPrefs.HasKey("ulevelss")) {
            PlayerPrefs.SetString("ulevelss", string.Empty);
        }
        if (!PlayerPrefs.HasKey("createulevels")) {
            PlayerPrefs.SetString("createulevels", string.Empty);
        }
        if (!PlayerPrefs.HasKey("playfabuserName")) {
            PlayerPrefs.SetString("playfabuserName", MironoJsonListParser.RandomString(6));
        }
        print("facebook Inteddd..");
        StartCoroutine("getCurrentVerion");
    }
   //read level xml from server or local
    public void getLevelDataAt(string id, bool local) {
        
        if (Application.internetReachability == NetworkReachability.NotReachable) {
            print("no internet connection Error..");
            loadingscreen.gameObject.SetActive(false);
        }
        print("InterNet..?" + Application.internetReachability);
        // Destroys and removes from the front until the shared list is empty, so the new level
        // starts with no leftover objects.
        while (MainView.allobjs.Count > 0) {
            Destroy(MainView.allobjs[0]);
            MainView.allobjs.RemoveAt(0);
        }
        levelpath = id;
        if (local) {
            // Local keys carry a '#' after the sixth character, so 'ABCDEF12' becomes 'ABCDEF#12',
            // matching the codes getallobj_str writes. The id must have at least six characters or
            // Insert throws.
            levelpath = levelpath.Insert(6, "#");
           Debug.Log("started loading Locallll level xml..." + levelpath + " data=" + PlayerPrefs.GetString(levelpath));
            XmlDocument xmlDoc = new XmlDocument();
            // LoadXml throws if the stored text is not well-formed XML.
            xmlDoc.LoadXml(PlayerPrefs.GetString(levelpath));
            parseLevelXMAndLCreateObjs(xmlDoc);
        }
        else {
            //invoke server callll to get level data->parseLevelXMAndLCreateObjs
            ShowLoading();
            Debug.Log("started loading Serverrrrr level xml....w8");
            if (levelpath.Split('#').Length < 1) {
                Debug.LogError("Level Formate Must be 567890#1 or 5435345#2 like that..!");
            }
            getOneLevelFromParse(levelpath);
        }
        
    }
   
   // Load level view prepare object
    public void ShowLoading() {
        loadingscreen.gameObject.SetActive(true);
    }

    public void HideLoading() {

        loadingscreen.gameObject.SetActive(false);
    }
    /// <summary>
    /// display true fetches the level only to show its details in a popup; false fetches it for
    /// play.
    /// </summary>
    public void getOneLevelFromParse(String levelCode, bool display = false) {
        StartCoroutine(getOneLevel(levelCode, display));
    }
    /// <summary>
    /// Fetches the level XML by code; on a request error Onelevel stays null. In display mode the
    /// document goes to GetPlayerData_display and parseOneLevelReady is left false. Otherwise the
    /// flag is raised even after an error, so readDataOneLevelready still runs and hides the
    /// loading screen.
    /// </summary>
    IEnumerator getOneLevel(String levelCode, bool display) {
        WWW www = new WWW(levelURL + levelCode);
        yield return www;
        Onelevel = null;
        if (www.error == null) {
            Onelevel = new XmlDocument();
            Onelevel.LoadXml(www.text);
            if (display) {
                GetPlayerData_display(Onelevel);
            }
        }
        parseOneLevelReady = !display;
    }
   // read level xml callback
    public void readDataOneLevelready() {
        if (Onelevel != null) {
            loadingscreen.gameObject.SetActive(false);
            parseLevelXMAndLCreateObjs(Onelevel);
            Debug.Log("one level " + Onelevel.InnerXml);
            PlayerPrefs.SetString("iplayedtheselevels", PlayerPrefs.GetString("iplayedtheselevels", "0") + "_" + Onelevel.DocumentElement.Attributes.GetNamedItem("levelcode").Value);
            StartCoroutine(hitCountPlay(levelpath));
        }
        else {
            loadingscreen.gameObject.SetActive(false);
        }
    }

    //read user data
    public void GetPlayerData_display(XmlDocument xmlDoc) {
       
         
          allnodes = xmlDoc.GetElementsByTagName("el");
          XmlNodeList levelsNodes = xmlDoc.GetElementsByTagName("levels");
          Debug.Log("found all objects in XMl= " + levelsNodes);

          string[] skyandDist = levelsNodes[0].Attributes.GetNamedItem("skyno").Value.Split('_');
          Menu.skyboxnumber = int.Parse(skyandDist[0]);
          Menu.lvldistance = int.Parse(skyandDist[1]);
          string playername = levelsNodes[0].Attributes.GetNamedItem("levelname").Value;
          string levelcode = levelsNodes[0].Attributes.GetNamedItem("levelcode").Value;

          Menu._playername = playername;
          print(playername + " level loaded and skyno==" + Menu.skyboxnumber + " end distanceis=" + Menu.lvldistance);
          Debug.Log("found all objects in XMl= " + allnodes.Count);
          SliderControlVertical.mee.Openpoplevel(levelcode);
     }

    // read level xml and store as objects
    void parseLevelXMAndLCreateObjs(XmlDocument xmlDoc) {
        print("level loaded and skyno before=="+Menu.skyboxnumber);
        allnodes = xmlDoc.GetElementsByTagName("el");
        XmlNodeList levelsNodes = xmlDoc.GetElementsByTagName("levels");
        
        // skyno holds the sky index and end distance joined by '_', such as '2_5'; int.Parse
        // throws if either part is missing or not a number.
        string[] skyandDist = levelsNodes[0].Attributes.GetNamedItem("skyno").Value.Split('_');
        Menu.skyboxnumber = int.Parse(skyandDist[0]);
        Menu.lvldistance = int.Parse(skyandDist[1]);
        print("level loaded and skyno==" + Menu.skyboxnumber + " end distanceis="+ Menu.lvldistance);
        Debug.Log("found all objects in XMl= " + allnodes.Count);
        if (prevCreated.lvledit) {
            print("rrr");
            loading.LoadTheLevel("LevelEditor");
        }
        else {
            loading.LoadTheLevel("LEVEL_USERS");
        }

    }
    //load objects after new scene and view reset
    public static void loadMyObjectsAfterSceneLoad() {

        foreach (XmlNode xNd in allnodes) {
            string name = xNd.Attributes.GetNamedItem("name").Value;
            string x = xNd.Attributes.GetNamedItem("xx").Value;
            string y = xNd.Attributes.GetNamedItem("yy").Value;
            string rot = xNd.Attributes.GetNamedItem("rotz").Value;
            string scaleX = xNd.Attributes.GetNamedItem("scalex").Value;
            // Parsing with the invariant culture matches how getallobj_str writes the numbers, so
            // decimal points read the same on every device.
            GameObject piece = Instantiate(Resources.Load("OBJECTS/" + name), new Vector3(float.Parse(x, CultureInfo.InvariantCulture), float.Parse(y, CultureInfo.InvariantCulture), 0), Quaternion.identity) as GameObject;
            piece.transform.eulerAngles = new Vector3(0, 0, float.Parse(rot, CultureInfo.InvariantCulture));
            piece.transform.localScale = new Vector3(float.Parse(scaleX, CultureInfo.InvariantCulture), piece.transform.localScale.y, piece.transform.localScale.z);
            piece.name = name;
            MainView.allobjs.Add(piece);

            // In the editor each piece is also added to RTController.InventortList.
            if (prevCreated.lvledit) {
                RTController.InventortList.Add(piece);
            }
        }
        Debug.LogError(" before setting lvl dist "+GameObject.Find("LevelComplete_End")+" and "+GameObject.Find(("Endpoint" + Menu.lvldistance)));
        // The end marker moves to the Endpoint object numbered by the level distance; for example,
        // distance 3 uses Endpoint3.
        if (GameObject.Find("LevelComplete_End")) {
            GameObject.Find("LevelComplete_End").transform.position = GameObject.Find(("Endpoint" + Menu.lvldistance)).transform.position;
            Debug.Log(" levelEndPoint position has been set to " + Menu.lvldistance);
        }
        //store downloaded level codes
        print(PlayerPrefs.GetString("ulevelss") + "...levelpath" + levelpath + "   : " + DownloadLevels_BM.downloadlevel_m);
        // Wrapping the stored list and the code in underscores makes the test match whole codes
        // only, so '_A#1_' is not found inside '_A#12_'. Only levels loaded while
        // DownloadLevels_BM.downloadlevel_m is set are recorded.
        if (!("_" + PlayerPrefs.GetString("ulevelss") + "_").Contains("_" + levelpath + "_") && DownloadLevels_BM.downloadlevel_m) {
            print("loadMyObjectsAfterSceneLoad saved levelcodes in local database=" + PlayerPrefs.GetString("ulevelss"));
            print(PlayerPrefs.GetString("ulevelss").Length + "    Length");
            // A list shorter than two characters counts as empty, so the first code gets no
            // leading separator.
            if (PlayerPrefs.GetString("ulevelss").Length < 2) {
                PlayerPrefs.SetString("ulevelss", PlayerPrefs.GetString("ulevelss") + levelpath);
            }
            else {
                PlayerPrefs.SetString("ulevelss", PlayerPrefs.GetString("ulevelss") + "_" + levelpath);
            }
            PlayerPrefs.SetInt(levelpath + "skyboxnumber", Menu.skyboxnumber);
        }

        // Cleared on every call, so the next load is not recorded unless the flag is set again.
        DownloadLevels_BM.downloadlevel_m = false;
    }

    /// <summary>
    /// Each frame it polls the fetch flag, routes taps to the update popup and ticks the countdown.
    /// </summary>
    void Update() {
        if (parseOneLevelReady) {
            parseOneLevelReady = false;
            readDataOneLevelready();
        }
        if (Input.GetMouseButtonDown(0)) {
            forerrorpop(Input.mousePosition);
        }


        if (dialychallenge) {
            dialychallenge = false;
            sec = 60;
            min = 59;
            hou = 23;
        }
        if (startime) {
            sec -= Time.deltaTime;
            // When the whole seconds reach 0 and minutes remain, the seconds refill to 60 and one
            // minute is taken.
            if (Mathf.Floor(sec) == 0 && min != 0) {
                sec = 60;
                min = min - 1;
            }


            if (min == 0) {
                hou = hou - 1;

                // Taking an hour, the last one too, refills the minutes to 60; below 0 the hours are
                // clamped at 0.
                if (hou < 0) {
                    hou = 0;
                }
                else {
                    min = 60;

                }
            }
           
            

            

            timedis = hou.ToString() + ":" + min.ToString() + ":" + Mathf.Floor(sec).ToString();
        }
        // The countdown stops once seconds fall to zero or below, and turns back on whenever they
        // are above zero.
        if (sec <= 0) {
            startime = false;
        }
        else {
            startime = true;
        }
    }

    /// <summary>
    /// Handles a tap on the update popup. The update button opens the store page. The close button
    /// sets Premenu.runWithOutStop, slides the popup pieces off screen over 0.5 seconds and loads
    /// the Menu scene one second later.
    /// </summary>
    void forerrorpop(Vector2 poss) {
        if (updateBtn.GetComponent<GUITexture>().GetScreenRect().Contains(poss)) {
            Application.OpenURL("market://details?id=com.example.stuntman3d");
        }
        if (CloseBtn.GetComponent<GUITexture>().GetScreenRect().Contains(poss)) {
            Premenu.runWithOutStop = true;
            iTween.MoveTo(UpdatePopup.gameObject, iTween.Hash("y", 0-0.45, "time", 0.5f, "delay", 0, "easetype", "easeInExpo"));
            iTween.MoveTo(updateBtn.gameObject, iTween.Hash("y", 0-0.48, "time", 0.5f, "delay", 0, "easetype", "easeInExpo"));
            iTween.MoveTo(CloseBtn.gameObject, iTween.Hash("y", 0-0.65, "time", 0.5f, "delay", 0, "easetype", "easeInExpo"));
            Invoke("gomenuf", 1.0f);
        }
    }
    void gomenuf() {
        Application.LoadLevel("Menu");
    }
    //===============================in-house Saving level to server
    public void saveToServer(bool local) {
        if (Application.loadedLevelName != "LevelEditor") {
            print("you are not into LevelEditor saveToServer Not Works..");
            return;
        }
        if (prevCreated.lvledit) {
            _FileName = prevCreated.overwriteLevelName;
            print("Same file saving Overwrite...");
        }
        else {

            int createdCount = PlayerPrefManager.getIntVal(PlayerPrefManager.Levels_created, 0);
            // The counter is raised and saved before randomIDGenerator reads it, so the first new
            // level gets number 1.
            createdCount++;

            Debug.Log(PlayerPrefManager.getIntVal(PlayerPrefManager.Levels_created, 0) + " string... " + createdCount);
            PlayerPrefManager.setIntVal(PlayerPrefManager.Levels_created, createdCount);
            _FileName = randomIDGenerator();
            print("New file saving..." + _FileName);
        }
        // Serialised before the branch so both save paths store the same text.
        XmlizedString = getallobj_str();
        if (Application.internetReachability == NetworkReachability.NotReachable && !local) {
            print("no internet connection Error..");
        }
        if (local) {
            localSaveFun();
        }
        else {
            if (loadingscreen) {
                loadingscreen.gameObject.SetActive(true);
            }
           
            
            
              
            bytes = StringToUTF8ByteArray(XmlizedString);
            StartCoroutine(uploadLevel());
        }
    }
    /// <summary>
    /// Posts the level code and XML as form fields; only a request without an error goes on to
    /// funtoRunAfterSavetoPlayfab.
    /// </summary>
    IEnumerator uploadLevel() {
        WWWForm form = new WWWForm();
        form.AddField("levelname", _FileName);
        form.AddField("levelxml", XmlizedString);
        WWW www = new WWW(publishURL, form);
        yield return www;
        if (www.error == null) {
            funtoRunAfterSavetoPlayfab();
        }
    }

    //callback after data stores in server
    public void funtoRunAfterSavetoPlayfab() {
        if (loadingscreen) {
            loadingscreen.SetActive(false);
        }
        PlayerPrefs.SetString("lastlevel", PlayerPrefs.GetString("lastlevel") + "_" + _FileName);
        MainView.mee.checkLevels();
        print("xml saving done in server" + _FileName);

        LevelEditorController.instance.ShowPublish(_FileName+string.Empty);
        if (!PlayerPrefs.GetString("createulevels").Contains(_FileName)) {
            print("saved level in local database=" + PlayerPrefs.GetString("createulevels"));
            if (PlayerPrefs.GetString("createulevels").Length < 2) {
                PlayerPrefs.SetString("createulevels", PlayerPrefs.GetString("createulevels") + _FileName);
            }
            else {
                PlayerPrefs.SetString("createulevels", PlayerPrefs.GetString("createulevels") + "_" + _FileName);
            }
            PlayerPrefs.SetInt(_FileName + "skyboxnumber", Menu.skyboxnumber);
            PlayerPrefs.SetInt(_FileName + "lvldistance", Menu.lvldistance);
            PlayerPrefs.SetString(_FileName + "uname", PlayerPrefs.GetString(PlayerPrefManager.Last_UserName));
        }
        PlayerPrefs.SetString(_FileName + "ispublished", "true");

        print("dev allcreatedlevels stored=" + PlayerPrefs.GetString("createulevels") + " ispublished data=" + _FileName + "ispublished");
        print("storeToServer success...");
    }
    /// <summary>
    /// Stores the XML under the level code itself. A level new to the created list gets its
    /// metadata with published set to false. The editor then switches into overwrite mode on this
    /// code, so later saves reuse it instead of making a new one.
    /// </summary>
    void localSaveFun() {
        PlayerPrefs.SetString(_FileName, XmlizedString);
        if (!PlayerPrefs.GetString("createulevels").Contains(_FileName)) {
            print("saved prev level in local database=" + PlayerPrefs.GetString("createulevels"));
            if (PlayerPrefs.GetString("createulevels").Length < 2) {
                PlayerPrefs.SetString("createulevels", PlayerPrefs.GetString("createulevels") + _FileName);
            }
            else {
                PlayerPrefs.SetString("createulevels", PlayerPrefs.GetString("createulevels") + "_" + _FileName);
            }
            PlayerPrefs.SetInt(_FileName + "skyboxnumber", Menu.skyboxnumber);
            PlayerPrefs.SetInt(_FileName + "lvldistance", Menu.lvldistance);
            PlayerPrefs.SetString(_FileName + "ispublished", "false");
            PlayerPrefs.SetString(_FileName + "uname", PlayerPrefs.GetString(PlayerPrefManager.Last_UserName));
            prevCreated.overwriteLevelName = _FileName;
            prevCreated.lvledit = true;
        }
        print("saved to local =" + PlayerPrefs.GetString("createulevels") + " " + _FileName+"uname="+PlayerPrefs.GetString(_FileName+"uname"));
    }
    /// <summary>
    /// Builds a code from the stored user name, '#' and the created-level count, such as
    /// 'ABCDEF#3'.
    /// </summary>
    string randomIDGenerator() {
        return PlayerPrefs.GetString("playfabuserName")+"#"+PlayerPrefManager.getIntVal(PlayerPrefManager.Levels_created, 1) .ToString();
    }

    // level save
    string getallobj_str() {
       
        Debug.Log("-----"+_FileName);
        // A code without '#' gets one at index 6, the same rule getLevelDataAt uses for local
        // keys; a code shorter than six characters throws here.
        if (!_FileName.Contains("#")) {
            _FileName=_FileName.Insert(6, "#");
        }
        string XmlizedString = "<levels skyno='" + Menu.skyboxnumber + "_" + Menu.lvldistance + "' levelcode='" + _FileName + "' levelname='" + System.Security.SecurityElement.Escape(PlayerPrefs.GetString(PlayerPrefManager.Last_UserName)) + "'>";
        print("getAllObjs=" + MainView.allobjs + "_" + MainView.allobjs.Count);
        foreach (GameObject obj in MainView.allobjs) {
            if (obj) {
                // Numbers are written culture-free, so a level saved on any device reads back on every other.
                XmlizedString += ("<el name='" + obj.name + "' xx='" + obj.transform.position.x.ToString(CultureInfo.InvariantCulture) + "' yy='" + obj.transform.position.y.ToString(CultureInfo.InvariantCulture)
                    + "' rotz='" + obj.transform.eulerAngles.z.ToString(CultureInfo.InvariantCulture) + "' scalex='" + obj.transform.localScale.x.ToString(CultureInfo.InvariantCulture) + "' />");
            }
        }
        XmlizedString += "</levels>";
        Debug.Log("Saving XML=" + XmlizedString);
        return XmlizedString;
    }
    byte[] StringToUTF8ByteArray(string pXmlString) {
        UTF8Encoding encoding = new UTF8Encoding();
        return encoding.GetBytes(pXmlString);
    }

    //share data for your level code
    public static void shareMyLevelCode(String levelCode) {
        Dictionary<string, object> data = new Dictionary<string, object>();
 
        data.Add("link", "http://share.example/apps/moregames/share.php?game_id=com.example.stuntman3d");
        data.Add("name", "My Level code: " + levelCode);
        data.Add("picture", "http://share.example/apps/moregames/images/2697stuntman3d.jpg");
        data.Add("caption", "Stunt Man 3D -New Bike Racing Game");
        data.Add("description", "Can you Play my created level in stuntman 3D -New Bike Racing Game");
     }
    /// <summary>
    /// Makes a blocking request and returns at most an 80-character buffer of a response body whose
    /// status is 200 to 298. A status outside that range leaves the result empty, and any exception
    /// returns an empty string.
    /// </summary>
    public string GetHtmlFromUri(string resource) {
        string html = String.Empty;
        var req = (HttpWebRequest)WebRequest.Create(resource);
        try {
            using (var resp = (HttpWebResponse)req.GetResponse()) {
                bool isSuccess = (int)resp.StatusCode < 299 && (int)resp.StatusCode >= 200;
                if (isSuccess) {
                    using (var reader = new StreamReader(resp.GetResponseStream())) {

                        var cs = new char[80];
                        reader.Read(cs, 0, cs.Length);
                        foreach (var ch in cs) {
                            html += ch;
                        }
                    }
                }
            }
        }
        catch {
            return string.Empty;
        }
        return html;
    }

    //level play count
    IEnumerator hitCountPlay(string lvl) {
        if (lvl.Contains(".xml")) {
            lvl = lvl.Split('.')[0];
        }

        WWW www = new WWW(countPlayedURL+lvl);
        Debug.Log("play count incrementor" + lvl);
        yield return www;
        if (www.error == null) {
            print("added play count +++");
        }
    }

    // version check
    IEnumerator getCurrentVerion() {
        WWW www = new WWW(versioncheckurl);
        Debug.Log("dev getting versionr");
        yield return www;
        if (www.error == null) {
            if (int.Parse(mycurrentVerion) != int.Parse(www.text))
            {
               
                    print("dev got current version=" + www.text + "!==?? myveriosn=" + mycurrentVerion);
              
                    Premenu.runWithOutStop = false;
                    iTween.MoveTo(UpdatePopup.gameObject, iTween.Hash("y", 0.62, "time", 0.5f, "delay", 0, "easetype", "easeInExpo"));
                    iTween.MoveTo(updateBtn.gameObject, iTween.Hash("y", 0.66, "time", 0.5f, "delay", 0, "easetype", "easeInExpo"));
                    iTween.MoveTo(CloseBtn.gameObject, iTween.Hash("y", 0.8, "time", 0.5f, "delay", 0, "easetype", "easeInExpo"));

               
            }
        }
    }
}
