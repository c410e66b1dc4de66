/*
 * Builds the level screen's two tile sets, switches between them, and fills a level board. Start
 * sizes both tile arrays from the saved unlocked count, lays out the numbered tiles, and starts
 * the community-level download as a coroutine. Arrival of the list reaches checkDataReadyForTiles,
 * which rebuilds data from the chosen tab's offset. Level codes, creator names and play counts sit
 * in three parallel lists, appended in download order from that offset. OpenLevel, Openpoplevel
 * and refreshpage read these lists by a 1-based level number. Several methods run by name through
 * Invoke, and CreateNewUserLevels keeps re-invoking itself every second until data is loaded and
 * no board is open.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

/// <summary>
/// Drives the level-select screen. Numbered tiles for the player's own progress and community-level
/// tiles from MironoJsonListParser.AllUserLevelsList share one scroll page. Tab buttons choose
/// which set is shown.
/// </summary>
public class SliderControlVertical : MonoBehaviour {

    public static bool[] locks = { false, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true };
    /// <summary>
    /// Set true by CreatedLevelsData once any community level is recorded, and CreateNewUserLevels
    /// waits for it; only Start sets it back to false.
    /// </summary>
    public static bool levelsloaded = false;
    /// <summary>
    /// True after Openpoplevel shows the board; while true CreateNewUserLevels keeps retrying
    /// instead of building, and a data refresh rewrites the board text.
    /// </summary>
    public static bool levelboardopened = false;
    /// <summary>
    /// Count of unlocked numbered levels read from saved prefs, default 1; tile n is locked when n
    /// exceeds it.
    /// </summary>
    public static  int EditorLevelsUnlocked = 1;
    /// <summary>
    /// 1-based number of the level on the board, 0 when none; refreshpage reads index
    /// currentlevel_editor-1 of the parallel lists.
    /// </summary>
    public static int currentlevel_editor = 0;
    /// <summary>
    /// Holds the list offset taken from tabSeries, not the tab index, e.g. tab 2 stores 101.
    /// </summary>
    public static int currentSlectedTab = 0;
    /// <summary>
    /// Static handle set to the instance in Start.
    /// </summary>
    public static SliderControlVertical mee;

    public GameObject sliderpage;
    public GameObject loadingAnim;
    public GameObject newusersliderPage;
    bool mousedown;
    float inix;
    float finx;
    float diff;
    Vector3 sliderpos;
    float outspeed;
    bool directclick;
    public GameObject headTxt;
    public GameObject headTxt2;

    /// <summary>
    /// Community tiles, each destroyed by clearTiles before a rebuild; sized in Start.
    /// </summary>
    GameObject[] iconArray;
    /// <summary>
    /// Numbered tiles made once by CreateDummyLevels and relabelled by CreateExtraLevels; sized in
    /// Start.
    /// </summary>
    GameObject[] levelsArray;

    public GameObject refObj;
    public GameObject levelObj;
    public GameObject levelobj_parent;

    public Scrollbar _scroller;
    public Scrollbar _scrollerNew;

    public Text dataErrorText;

    /// <summary>
    /// Parallel to CreatedPlayerName and totalPlayes: CreatedLevelsData appends to all three
    /// together and clearTiles empties them.
    /// </summary>
    public List<string> levelsCode;
    public List<string> CreatedPlayerName;
    public List<string> totalPlayes;

    string clickedon = string.Empty;
    /// <summary>
    /// Replaced in Start by the bracketed count; also caps how many community entries one build
    /// reads.
    /// </summary>
    int totalButtons = 2;
    /// <summary>
    /// Index into AllUserLevelsList where the current build starts.
    /// </summary>
    int listOffset = 0;
    /// <summary>
    /// With 1, Create lays out positioned reference tiles; any other value records community data
    /// instead.
    /// </summary>
    public int rows = 1;
    float yDeff = 2f;
    /// <summary>
    /// Start index of each tab's slice of the community list, picked by ShowLevelsList; tab 3
    /// starts at entry 151.
    /// </summary>
    int[] tabSeries = new int[] { 0, 10, 101, 151, 201, 251, 301, 351, 401, 451, 501, 551, 601, 651, 701, 751, 801, 851, 901, 951 };
    float TileVerticalCreationStart = 0.67f;


    /// <summary>
    /// Word for level in each display language; the code below reads only index 0.
    /// </summary>
    string[] levelld = new string[] {
          "LEVEL","NIVEAU","NIVEL","NÍVEL","LIVELLO","NIVEAU","УРОВЕНЬ","EBENE","수평","水平","レベル",RevesreTxt("مستوى")
        };

    string[] topuser = new string[] {
          "SEARCHING","RECHERCHE","BUSCANDO","PESQUISANDO","RICERCA","ZOEKEN",
        "ИДЕТ ПОИСК","SUCHT","검색","正在搜寻","検索",RevesreTxt("جاري البحث")
        };

    /// <summary>
    /// Runs Arabic text through ArabicFixer.Fix; the field initializers use it for their Arabic
    /// entries.
    /// </summary>
    public static string RevesreTxt(string text)
    {
        return ArabicSupport.ArabicFixer.Fix(text);
    }


    // Use this for initialization
    void Start () {
        mee = this;
        // Static flags outlive the object, so each new screen clears them before any retry or
        // refresh checks them.
        levelboardopened = levelsloaded = false;

        EditorLevelsUnlocked = PlayerPrefManager.getIntVal(PlayerPrefManager.Editor_levelsplayed, 1);
        // Tile count rounds the unlocked count up to a bracket, e.g. 120 unlocked gives 151 tiles.
        // Above 600 there is one tile past the unlocked count.
        if (EditorLevelsUnlocked <= 29)
        {
            totalButtons = 30;
        }
        else if (EditorLevelsUnlocked <= 49)
        {
            totalButtons = 50;
        }
        else if (EditorLevelsUnlocked <= 100)
        {
            totalButtons = 101;
        }
        else if (EditorLevelsUnlocked <= 150)
        {
            totalButtons = 151;
        }
        else if (EditorLevelsUnlocked <= 200)
        {
            totalButtons = 201;
        }
        else if (EditorLevelsUnlocked <= 300)
        {
            totalButtons = 301;
        }
        else if (EditorLevelsUnlocked <= 400)
        {
            totalButtons = 401;
        }
        else if (EditorLevelsUnlocked <= 600)
        {
            totalButtons = 601;
        }
        else
        {
            totalButtons = EditorLevelsUnlocked + 1;
        }

        print(totalButtons + "totalButtons");
        iconArray = new GameObject[totalButtons];
        levelsArray = new GameObject[totalButtons];
        currentSlectedTab = 0;

        // Runs before the download starts in case the static list already holds more than one
        // entry.
        checkDataReadyForTiles();
        dataErrorText.gameObject.SetActive(false);
        print("NetworkReachability is reachable ?? : " + Application.internetReachability);
        currentlevel_editor = 0;
        CreateDummyLevels();

        loadingAnim.SetActive(false);
        // checkDataReadyForTiles is also reached through topLevelsReadyEvent, subscribed in
        // OnEnable.
        StartCoroutine(MironoJsonListParser.getAllLevels());
    }

    /// <summary>
    /// Re-schedules itself every five seconds while the community list is empty and stops on the
    /// first check that finds entries.
    /// </summary>
    void checkdata()
    {
        if (MironoJsonListParser.AllUserLevelsList.Count == 0)
        {
            print("A--- " + MironoJsonListParser.AllUserLevelsList.Count);
            Invoke("checkdata", 5.0f);
        }
    }

    void OnEnable()
    {
        // Subscribed on enable and removed on disable, so a disabled object receives no rebuilds.
        MironoJsonListParser.topLevelsReadyEvent += checkDataReadyForTiles;
    }
    void OnDisable()
    {
        MironoJsonListParser.topLevelsReadyEvent -= checkDataReadyForTiles;
    }
    /// <summary>
    /// A single entry counts as not ready; rebuilding from the stored offset keeps the tab the
    /// player chose.
    /// </summary>
    public void checkDataReadyForTiles()
    {
        if (MironoJsonListParser.AllUserLevelsList.Count > 1)
        {
            createTiles(currentSlectedTab);
            loadingAnim.SetActive(false);
            
            // The lists may not reach the open board's level (rows 1 fills none); then it keeps its text.
            if (levelboardopened && currentlevel_editor >= 1 && currentlevel_editor <= levelsCode.Count)
            {
                refreshpage();
            }
        }
        else
        {
            print("mirono list data not yet ready...");
        }
    }

    /// <summary>
    /// num is a list offset, not a tab index; old tiles and list entries are cleared before the new
    /// build.
    /// </summary>
    public void createTiles(int num)
    {
        listOffset = num;
        print("createTiles.. " + num);
        clearTiles();
        Create();
    }

    void Create()
    {
        Debug.Log(" tbuttons " + totalButtons);
        if (rows == 1)//Each row wise Creation of tiles
        {
            // Makes totalButtons-1 tiles, so the last array slot stays empty. Positions are world
            // space, 2 units apart from y = 2, e.g. tile 3 sits at y = 8, and the parent setter
            // keeps that position.
            for (int i = 0; i < totalButtons - 1; i++)
            {
                iconArray[i] = Instantiate(refObj);
                iconArray[i].SetActive(true);
                iconArray[i].transform.position = new Vector3(0.3f, 2f + i * yDeff, 0.1f);
                iconArray[i].transform.parent = sliderpage.transform;
                iconArray[i].name = "Button" + i;
                iconArray[i].GetComponent<Tile>().srNoTxt.text = (i + 1).ToString();

            }
        }
        else
        {
            for (int i = 0; i < totalButtons; i++)
            {
                // Stops at the end of the downloaded list; fewer than five entries while no
                // loading animation shows counts as a data error. Example: offset 151 with 153
                // entries records two levels, then shows the error.
                if (MironoJsonListParser.AllUserLevelsList.Count <= listOffset + i)
                {
                    print("mirono stopping loop and returned..");
                    if (i < 5 && !loadingAnim.activeSelf)
                    {
                        dataErrorText.gameObject.SetActive(true);
                    }
                    break;
                }
                else
                {
                    dataErrorText.gameObject.SetActive(false);
                    
                    CreatedLevelsData(MironoJsonListParser.AllUserLevelsList[i + listOffset], i);
                }
            }
            // Scroll positions reset half a second later through Invoke by name.
            Invoke("SetScrolValToZero", 0.5f);
        }
    }

    void CreateDummyLevels()
    {
        // The grandparents of the two prototype tiles are the panels being swapped.
        levelObj.transform.parent.parent.gameObject.SetActive(true);
        refObj.transform.parent.parent.gameObject.SetActive(false);
        for (int i = 0; i < totalButtons; i++)
        {
            levelsArray[i] = Instantiate(levelObj);

            levelsArray[i].SetActive(true);
            levelsArray[i].name = "Level" + (i + 1);
            // OpenLevel reads the number after the first five characters, e.g. "Level12" gives 12.
            levelsArray[i].transform.GetChild(0).name = "Level" + (i + 1);
            levelsArray[i].transform.SetParent(sliderpage.transform);
            levelsArray[i].transform.GetChild(4).
                GetComponent<Text>().text = levelld[0] + " " + (i + 1).ToString();
            levelsArray[i].transform.localScale = Vector3.one;
            levelsArray[i].transform.GetChild(5).gameObject.SetActive(false);

            // Tile numbers are 1-based: with 3 unlocked, tiles 4 onward get a disabled button,
            // child 5 shown and child 2 hidden.
            if (i + 1 > EditorLevelsUnlocked)
            {
                levelsArray[i].transform.GetChild(0).gameObject.GetComponent<Button>().interactable = false;
                levelsArray[i].transform.GetChild(5).gameObject.SetActive(true);
                levelsArray[i].transform.GetChild(2).gameObject.SetActive(false);
            }
            

        }
        Invoke("SetScrolValToZero", 0.5f);
    }

    /// <summary>
    /// Switches back to the numbered panel without rebuilding it.
    /// </summary>
    void ShowCreatedlevels()
    {
        loadingAnim.SetActive(false);
        dataErrorText.gameObject.SetActive(false);
        levelObj.transform.parent.parent.gameObject.SetActive(true);
        refObj.transform.parent.parent.gameObject.SetActive(false);
        
    }

    /// <summary>
    /// Relabels the existing numbered tiles as a 50-level page chosen by SerialNum, with 0 treated
    /// as page 1.
    /// </summary>
    void CreateExtraLevels()
    {
        levelObj.transform.parent.parent.gameObject.SetActive(true);
        refObj.transform.parent.parent.gameObject.SetActive(false);
        dummyserialnum = SerialNum;
        if (SerialNum == 0)
        {
            dummyserialnum = 1;
        }
        Debug.Log(SerialNum + " sera : " + ((50 * (dummyserialnum - 1)) + 1) + " : " + EditorLevelsUnlocked);
        for (int i = 0; i < totalButtons; i++)
        {
            levelsArray[i].SetActive(true);
            // Example: SerialNum 3 and i = 0 give level 101; tiles past EditorLevelsUnlocked are
            // dimmed to 0.2 alpha and made non-interactable.
            levlnumberr = 50 * (dummyserialnum - 1) + (i + 1);
            levelsArray[i].name = "Level" + levlnumberr;
            // The root takes the paged number while child 0 keeps the slot number i+1.
            levelsArray[i].transform.GetChild(0).name = "Level" + (i + 1);
            levelsArray[i].transform.SetParent(sliderpage.transform);
            levelsArray[i].transform.GetChild(0).
                GetComponent<Text>().text = "" + levlnumberr;
            levelsArray[i].transform.localScale = Vector3.one;
            levelsArray[i].transform.localRotation = Quaternion.identity;

            dataErrorText.gameObject.SetActive(false);
            if (levlnumberr > EditorLevelsUnlocked)
            {
                levelsArray[i].GetComponent<Image>().color = new Color(1, 1, 1, 0.2f);
                levelsArray[i].GetComponent<Button>().interactable = false;

            }
            else
            {
                Debug.Log(levlnumberr + " unlocked");
                
                levelsArray[i].GetComponent<Image>().color = new Color(1, 1, 1, 1);
                levelsArray[i].GetComponent<Button>().interactable = true;

            }

        }
    }

    /// <summary>
    /// Appends to all three lists at once so they stay index-aligned; numm is only logged. Setting
    /// levelsloaded lets a pending CreateNewUserLevels go ahead.
    /// </summary>
    void CreatedLevelsData(LVO level, int numm = -1)
    {
        Debug.Log(numm + " all levels data loaded ");
        levelsCode.Add(level.levelcode);
        CreatedPlayerName.Add(level.uname);
        totalPlayes.Add(level.played);
        levelsloaded = true;
    }

    void refreshpage()
    {
        Debug.Log(currentlevel_editor);
        
        // Level n reads index n-1; checkDataReadyForTiles checks the range before calling.
        levelBoard.transform.GetChild(1).GetComponent<Text>().text = "" + levelsCode[currentlevel_editor-1];
        levelBoard.transform.GetChild(2).GetComponent<Text>().text = "" + CreatedPlayerName[currentlevel_editor-1];
        levelBoard.transform.GetChild(3).GetComponent<Text>().text = "plays " + totalPlayes[currentlevel_editor-1];
        levelBoard.transform.GetChild(4).GetComponent<Text>().text = "Level " + (currentlevel_editor);
    }

    /// <summary>
    /// Codes of six characters or fewer show the error text. Longer codes drop the seventh
    /// character for display, e.g. "ABCDEFG" shows as "ABCDEF", and lvlnum from OpenLevel becomes
    /// the board's level.
    /// </summary>
    public void Openpoplevel(string lvlcode)
    {
        LevelParser.mee.HideLoading();
        Debug.Log(lvlcode + " lc");
        if (lvlcode.Length > 6)
        {
            string lc = lvlcode.Remove(6, 1);
            levelBoard.SetActive(true);
            levelboardopened = true;
            currentlevel_editor = lvlnum;
            Debug.Log(levelBoard.name + " : " + lvlnum + " , , " + lvlcode);
            levelBoard.transform.GetChild(5).GetComponent<Text>().text = "" + lc;
            levelBoard.transform.GetChild(7).GetComponent<Text>().text = "" + Menu._playername;
            // Cleared after display so the name is not shown again on the next board.
            Menu._playername = string.Empty;
            currentlevel_editor = lvlnum;
        }
        else
        {
            dataErrorText.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Level number parsed by the latest OpenLevel call.
    /// </summary>
    int lvlnum = 0;
    public void OpenLevel(GameObject butn)
    {
        // int.Parse throws if the text after five characters is not a number. ElementAtOrDefault
        // gives null when that number has no recorded code, e.g. in the rows 1 layout.
        lvlnum = int.Parse(butn.name.Substring(5, butn.name.Length - 5));
        LevelParser.mee.getOneLevelFromParse(levelsCode.ElementAtOrDefault(lvlnum - 1), true);
    }


    public void StartCreatedlevelGame(GameObject codeLabel)
    {
        LevelParser.mee.getLevelDataAt(codeLabel.GetComponent<Text>().text, false);
    }

    /// <summary>
    /// Called through Invoke by name, so renaming it stops the delayed reset.
    /// </summary>
    void SetScrolValToZero()
    {
        _scroller.value = 0f;
        _scrollerNew.value = 0f;
    }

    /// <summary>
    /// Destroys every community tile but leaves numbered tiles, and empties the lists so new
    /// indices start at 0.
    /// </summary>
    public void clearTiles()
    {
        Debug.Log("total tiles created" + totalButtons + " " + iconArray.Length);
        levelsCode.Clear();
        CreatedPlayerName.Clear();
        totalPlayes.Clear();
        for (int i = 0; i < iconArray.Length; i++)
        {
            Destroy(iconArray[i]);
        }
    }

    void posDelay()
    {
        // minXLimit serves as the y coordinate here.
        transform.position = new Vector3(0, minXLimit, 10);
    }

    float maxXLimit = 0.4f;
    public float minXLimit = 0f;

    public GameObject sortListObject;
    /// <summary>
    /// Filled from the tab buttons under sortListObject by ShowLevelsList; CreateNewUserLevels
    /// reads allBtns[1], so ShowLevelsList must run first.
    /// </summary>
    public Button[] allBtns;
    public void ShowLevelsList(int serialNo)
    {
        Debug.Log("serialNo " + serialNo);
        // serialNo must be below 20, the length of tabSeries; e.g. tab 1 starts at entry 10.
        currentSlectedTab = tabSeries[serialNo];
        createTiles(currentSlectedTab);       //create board

        Debug.Log("--- " + sortListObject.transform.childCount);
        allBtns = sortListObject.transform.GetComponentsInChildren<Button>();
        // Every tab is enabled, then the chosen one disabled: tab 0 disables allBtns[0], tab n of
        // 2 or more disables allBtns[n-1], and tab 1 disables TopBtns[1] instead.
        for (int i = 0; i < allBtns.Length; i++)
        {
            allBtns[i].interactable = true;
        }
        TopBtns[0].interactable = true;
        TopBtns[1].interactable = true;

        SerialNum = serialNo;
        Debug.Log("serialNo -- " + serialNo);
        if (serialNo == 0)
            allBtns[serialNo].interactable = false; //if you add more tabs subtract them here!
        else
            if (serialNo != 1)
            allBtns[serialNo - 1].interactable = false;

        headTxt.SetActive(true);
        headTxt2.SetActive(true);
        // Tab 1 keeps the community view. Any other tab shows headTxt2 and returns to the numbered
        // panel. It also cancels pending CreateNewUserLevels retries so none rebuilds over it.
        if (serialNo == 1)
        {
            headTxt.SetActive(true);
            headTxt2.SetActive(false);
            TopBtns[1].interactable = false;
        }
        else
        {
            headTxt2.SetActive(true);
            headTxt.SetActive(false);
            TopBtns[0].interactable = false;
            ShowCreatedlevels();
            CancelInvoke("CreateNewUserLevels");
        }
    }
    int dummylevelnum;
    /// <summary>
    /// SerialNum is the last tab chosen and picks the page in CreateExtraLevels.
    /// </summary>
    int SerialNum = 0, dummyserialnum = 0, levlnumberr = 0;



    public GameObject levelBoard;
    public Button[] TopBtns;
    /// <summary>
    /// Builds community tiles from listOffset once levelsloaded is true and no board is open.
    /// Otherwise it shows the loading animation and retries every second until it succeeds or
    /// ShowLevelsList cancels it.
    /// </summary>
    public void CreateNewUserLevels()
    {
        if (levelsloaded && !levelboardopened)
        {
            // A retry that gets here hides the animation it showed.
            loadingAnim.SetActive(false);
            Debug.Log("new user levels " + totalButtons);
            _scrollerNew.value = 0f;
            levelObj.transform.parent.parent.gameObject.SetActive(false);
            refObj.transform.parent.parent.gameObject.SetActive(true);
            for (int i = 0; i < totalButtons; i++)
            {
                if (MironoJsonListParser.AllUserLevelsList.Count <= listOffset + i)
                {
                    print("mirono stopping loop and returned..");
                    if (i < 5 && !loadingAnim.activeSelf)
                    {
                        dataErrorText.gameObject.SetActive(true);
                    }
                    break;
                }
                else
                {
                    allBtns[1].interactable = false;
                    iconArray[i] = Instantiate(refObj);
                    iconArray[i].SetActive(true);
                    iconArray[i].transform.SetParent(newusersliderPage.transform);
                    iconArray[i].transform.localScale = Vector3.one;
                    // Each clone gets its level object through SendMessage to TimeMsg, which needs
                    // a receiver on the clone.
                    iconArray[i].SendMessage("TimeMsg", MironoJsonListParser.AllUserLevelsList[i + listOffset]);
                    dataErrorText.gameObject.SetActive(false);
                    CreatedLevelsData(MironoJsonListParser.AllUserLevelsList[i + listOffset], i);
                }
            }
        }
        else
        {
            loadingAnim.SetActive(true);
            Invoke("CreateNewUserLevels", 1f);
        }
    }
}
