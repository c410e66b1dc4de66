/*
 * Drives the matchmaking panel. Enabling it picks different player and opponent indexes, fills in
 * the profile, and one second later starts a dot animation on the searching text. CollectCoins
 * stops that animation, deducts the entry fee and counts the shown fee down to zero. LoadLevel
 * then shows the connected text, and LoadLevelWithDelay opens the level one second after that. The
 * cancel methods disconnect the game instance and go back through UI_mananger_m.
 */
using UnityEngine;
using UnityEngine.UI;

public class ConnectingPlayers : MonoBehaviour {

	public SelectMultiPlayerWorld selectMultiplayerWorldRef;
    public static ConnectingPlayers Instance;
    public Text ConnectText;
    public Text[] CoinTexts;
    public Image PlayerImage;
    public Text YourName;
    public Text OpponentName;
    public GameObject BackButton;
    int count;
    public bool M_Aplayersconected = false;


    private string[] searchingTexts = new string[] { "SEARCHING", "RECHERCHE", "BUSCANDO", "PESQUISANDO", "RICERCA", "ZOEKEN", "ИДЕТ ПОИСК", "SUCHT", "검색", "正在搜寻", "検索", RevesreTxt("جاري البحث") };
    private string[] connectedTexts = new string[] { "connected", "connecté", "conectado", "conectado", "collegato", "aangesloten", "связанный", "Verbindungs", "연결", "连接的", "接続", RevesreTxt("متصل") };

	float val = 1000f;

    void Awake() 
    {
        Instance = this;
    }

    void OnEnable ()
    {
		// Random.Range with int arguments excludes the upper bound, so both indexes fall in 0 to
		// 4, and the loop draws the opponent again until it differs from the player.
		int MyIndex = Random.Range (0, 5);
		int OpponentIndex = 0;
		
		do {
			OpponentIndex = Random.Range (0, 5);
			
			
		}
		while (MyIndex == OpponentIndex);

		PlayerPrefs.SetInt ("PlayerIndex", MyIndex);
		PlayerPrefs.SetInt ("OpponentIndex", OpponentIndex);
		PlayerImage.sprite = UI_mananger_m.Instance.ProfileImages [PlayerPrefs.GetInt (StaticVariables_m.ProfilePicNo)];
		YourName.text = PlayerPrefs.GetString(StaticVariables_m.ProfileName);
		Invoke ("ShowConnect", 1);

    }

    void OnDisable ()
    {
        CancelInvoke("ShowConnect");
        CancelInvoke("connectAnim");
    }

    public void Open()
    {
        this.gameObject.SetActive(true);
		// The fee table is indexed by selectedWorld minus 3, so world 3 reads entry 0, and both
		// coin labels show the same fee.
		CoinTexts[0].text = SelectMultiPlayerWorld.PayToPlay[SelectWorld_BM.selectedWorld - 3].ToString();
		CoinTexts[1].text = SelectMultiPlayerWorld.PayToPlay[SelectWorld_BM.selectedWorld - 3].ToString();
    }


    public void DisconnectAndClose_ai()
    {
        Debug.Log("cancel...");

        // Cancelling does nothing once M_Aplayersconected is true; otherwise it clears the AI flag
        // and the pending invokes before it disconnects.
        if(!(M_Aplayersconected))
        {
            Menu_BikeMaster.Is_Ai = false;
            DemoGUI.Instance.gotLevelInfo = false;
            CancelInvoke("connectAnim");
            CancelInvoke("LoadLevelWithDelay");
            DemoGUI.Instance.GameInstance.Disconnect ();
            UI_mananger_m.Instance.ButtonClick("back");
        }
    }

    public void DisconnectAndClose ()
    {
		DemoGUI.Instance.GameInstance.Disconnect ();
        UI_mananger_m.Instance.ButtonClick("back");
    }

	public void Close ()
	{

		UI_mananger_m.Instance.ButtonClick("back");
	}
    public void ShowConnect()
    {
        InvokeRepeating("connectAnim", 0f, 0.2f);
    }

    public static string RevesreTxt(string text)
    {
        return ArabicSupport.ArabicFixer.Fix(text);

    }

    void connectAnim()
    {
        // count cycles through 0, 1 and 2, adding one, two or three dots to the first searching
        // text; at one call every 0.2 seconds a full cycle takes 0.6 seconds.
        switch (count)
        {
            case 0:
                ConnectText.text = searchingTexts[0] + ".";
                break;
            case 1:
                ConnectText.text = searchingTexts[0] + "..";
                break;
            case 2:
                ConnectText.text = searchingTexts[0] + "...";
                break;
        }
        count++;
        count = count % 3;
    }

    public void CollectCoins()
    {
        CancelInvoke("connectAnim");
        ConnectText.alignment = TextAnchor.MiddleCenter;
		StoreManager.DeductCoins(SelectMultiPlayerWorld.PayToPlay[SelectWorld_BM.selectedWorld - 3]);
		// The tween runs from the fee to 0 over 3 seconds, calling UpdateText on each update and
		// LoadLevel at the end; a fee of 300 shows the labels counting down from 300 to 0.
		iTween.ValueTo(gameObject,iTween.Hash("from",SelectMultiPlayerWorld.PayToPlay[SelectWorld_BM.selectedWorld - 3],"to",0,"easetype",iTween.EaseType.linear, "time",3f,"onupdate","UpdateText","oncomplete","LoadLevel"));
    }
    void LoadLevel()
    {
        ConnectText.text = connectedTexts[0];
        Invoke ("LoadLevelWithDelay", 1f);
    }
    void LoadLevelWithDelay()
    {
        Debug.LogError(Menu_BikeMaster.Is_Ai);

        UI_mananger_m.Instance.GotoLevel();
    }
    void UpdateText(int val)
    {
        CoinTexts[0].text = val.ToString();
        CoinTexts[1].text = val.ToString();
    }

}
