/*
 * Drives the end-of-match screen for a two-player race. Open records the result and activates the
 * panel, and when the local player won it also grants achievements, a coin prize and a win count.
 * Activation runs OnEnable, which fills in avatars and names, enlarges the winner and starts the
 * pop-in tweens. OnEnable also subscribes to the home and rematch events, which OnDisable removes.
 * The prize is twice the entry fee of the selected world, and rematch requests on either side
 * first check that the player can afford that fee.
 */
using UnityEngine;
using UnityEngine.UI;
using ArabicSupport;

public class MultiPlayerFinish : MonoBehaviour
{
    public StorePage_BM storePageRef;
    public GameObject[] mg_buttons;
    public GameObject[] mg_Players;
    public Text PlayerText;
    public Text OpponentText;
    public Text CoinsText;
    public Text mtext_playerReward;
    public Text mtext_opponentReward;
    public Image Player;
    public Image Opponent;

    public Text YourName;
    public Text OpponentName;

    /// <summary>
    /// Set in Awake to the most recently awakened panel, so other code can reach it without holding
    /// a reference.
    /// </summary>
    public static MultiPlayerFinish Instance;

    public bool IsWinner;
    float val = 1000;

    /// <summary>
    /// The Arabic entry goes through RevesreTxt while the field is initialized, which is why that
    /// method has to be static.
    /// </summary>
    string[] winner_m = new string[12] { "Winner", "Gagnant", "Ganador", "Vencedora", "Vincitore", "Winnaar", "победитель", "Gewinner", "우승자", "优胜者", "勝者", RevesreTxt("الفائز") };
    string[] lost_m = new string[12] { "Lost", "Perdu", "Perdido", "Perdido", "Perduto", "De weg kwijt", "Потерял", "Hat verloren", "잃어버린", "丢失", "失われた", RevesreTxt("ضائع") };

    public Button RematchButton;

	void Awake()
	{
        Instance = this;
	}

	void Start ()
    {
	}
	
    /// <summary>
    /// Runs when Open activates the panel, so IsWinner is already set for the scaling below.
    /// Subscribing here and unsubscribing in OnDisable keeps one handler per event even when the
    /// panel is shown many times.
    /// </summary>
    void OnEnable()
    {
        MPEvents.GoHomeEvent += this.Home;
        MPEvents.GotRematchEvent += GotRematchRequest;


        // The stored profile indices give the default avatars. The opponent's downloaded image and
        // the player's own picture replace them when present.
        Player.sprite = DemoGUI.Instance.Profiles[PlayerPrefs.GetInt("PlayerIndex")];
        Opponent.sprite = DemoGUI.Instance.Profiles[PlayerPrefs.GetInt("OpponentIndex")];

        if (DemoGUI.Instance.OpponentProfileImg != null)
        {
            Opponent.sprite = DemoGUI.Instance.OpponentProfileImg;
        }
        if (!string.IsNullOrEmpty(DemoGUI.Instance.OpponentName))
        {
            OpponentName.text = DemoGUI.Instance.OpponentName;
        }

        if (AdsManagerOld.myPicture != null)
        {
            // Wraps the whole texture, and the zero pivot anchors the sprite at its bottom-left
            // corner.
            Player.sprite = Sprite.Create(AdsManagerOld.myPicture, new Rect(0, 0, AdsManagerOld.myPicture.width, AdsManagerOld.myPicture.height), Vector2.zero);
        }
        if (!string.IsNullOrEmpty(AdsManagerOld.myName))
        {
            YourName.text = AdsManagerOld.myName;
        }

        // The winner's avatar frame is enlarged by 20 percent, and the other frame keeps its
        // prefab scale.
        if (IsWinner)
        {
            Player.transform.parent.localScale = Vector3.one * 1.2f;
        }
        else
        {
            Opponent.transform.parent.localScale = Vector3.one * 1.2f;
        }
        OldTween();
        MotorBikeRacingTween();

        // Shows the balance at activation. A winning Open then adds the prize, and AddPrize
        // refreshes this text.
        CoinsText.text = StoreManager.GetCoins() + "";

    }

    /// <summary>
    /// Every player panel starts collapsed. The winner's panel then springs to full size and the
    /// other to 80 percent, with index 0 as the local player and index 1 as the opponent.
    /// </summary>
    void MotorBikeRacingTween()
    {

        for (int i = 0; i < mg_Players.Length; i++)
        {
            mg_Players[i].transform.localScale = new Vector3(0, 0, 0);
        }

        if (IsWinner)
        {
            iTween.ScaleTo(mg_Players[0], iTween.Hash("scale", Vector3.one, "time", 1.0f, "easetype", iTween.EaseType.easeOutElastic, "islocal", true, "IgnoreTimeScale", true));
            iTween.ScaleTo(mg_Players[1], iTween.Hash("scale", new Vector3(0.8f, 0.8f, 1f), "time", 1.0f, "easetype", iTween.EaseType.easeOutElastic, "islocal", true, "IgnoreTimeScale", true));
        }
        else
        {
            iTween.ScaleTo(mg_Players[1], iTween.Hash("scale", Vector3.one, "time", 1.0f, "easetype", iTween.EaseType.easeOutElastic, "islocal", true, "IgnoreTimeScale", true));
            iTween.ScaleTo(mg_Players[0], iTween.Hash("scale", new Vector3(0.8f, 0.8f, 1f), "time", 1.0f, "easetype", iTween.EaseType.easeOutElastic, "islocal", true, "IgnoreTimeScale", true));
        }

        //** Buttons Tweens
        for (int i = 0; i < mg_buttons.Length; i++)
        {
            // Each button starts tilted and at zero scale. It bounces back to its prefab scale
            // over one second and turns upright within a quarter second, and IgnoreTimeScale keeps
            // these tweens running while game time is paused.
            mg_buttons[i].transform.localEulerAngles = new Vector3(0, 0, -45);
            iTween.ScaleFrom(mg_buttons[i], iTween.Hash("scale", Vector3.zero, "time", 1.0f, "easetype", iTween.EaseType.easeOutBounce, "islocal", true, "IgnoreTimeScale", true));
            iTween.RotateTo(mg_buttons[i], iTween.Hash("rotation", Vector3.zero, "time", 0.25f, "easetype", iTween.EaseType.easeOutSine, "IgnoreTimeScale", true));
        }

    }

    void OldTween()
    {
       
    }

    void OnDisable()
    {
        MPEvents.GoHomeEvent -= this.Home;
        MPEvents.GotRematchEvent -= GotRematchRequest;
    }

    public void Close()
    {
        this.gameObject.SetActive(false);
    }
    public static string RevesreTxt(string text)
    {
        return ArabicFixer.Fix(text);
    }
    /// <summary>
    /// IsWinner must be set before SetActive, because activation runs OnEnable, which reads it. The
    /// prize and achievements come after activation, so the coin tween is attached to an active
    /// object.
    /// </summary>
    public void Open(bool isWin)
    {
        print("iswin " + isWin);
        IsWinner = isWin;
        this.gameObject.SetActive(true);

        DemoGUI.Instance.IsDisconnectShown = true;
        if (isWin)
        {
            CallAchievements();
            AddPrize();

            PlayerText.text = winner_m[0];
            OpponentText.text = lost_m[0];

            int wins = PlayerPrefs.GetInt("mul_wins", 0);

            // Persistent count of multiplayer wins, read and rewritten under the mul_wins key.
            PlayerPrefs.SetInt("mul_wins", (PlayerPrefs.GetInt("mul_wins") + 1));

        }
        else
        {
            PlayerText.text = lost_m[0];
            OpponentText.text = winner_m[0];
        }

        Debug.Log("showbutton------------------------------");
    }
    void CallRunActions()
    { 
        if(IsWinner)
        {
        }
    }
    /// <summary>
    /// Worlds 3, 4 and 5 map to the easy, medium and hard multiplayer achievements. Any other world
    /// grants none, and nothing happens when the achievement handler is absent.
    /// </summary>
    void CallAchievements()
    {
        switch (SelectWorld_BM.selectedWorld)
        {
            case 3:

                if (AchievementHandler.staticScript)
                {
                    AchievementHandler.staticScript.MultiplayerEasyMode();
                }
                break;

            case 4:

                if (AchievementHandler.staticScript)
                {
                    AchievementHandler.staticScript.MultiplayerMediumMode();
                }
                break;

            case 5:

                if (AchievementHandler.staticScript)
                {
                    AchievementHandler.staticScript.MultiplayerHardMode();
                }
                break;
        }
    }

    /// <summary>
    /// World numbers start at 3, so selectedWorld minus 3 indexes PayToPlay, and the prize is
    /// double that entry fee: world 4 with a fee of 50 pays 100. The coins are credited at once,
    /// and the tween only animates the display from 0 up to the prize over two seconds.
    /// </summary>
    void AddPrize()
    {
        StoreManager.AddCoins(SelectMultiPlayerWorld.PayToPlay[(SelectWorld_BM.selectedWorld - 3)] * 2,true);

        CoinsText.text = StoreManager.GetCoins().ToString();

        Debug.LogError("You Won: " + SelectMultiPlayerWorld.PayToPlay[(SelectWorld_BM.selectedWorld - 3)] * 2);

        iTween.ValueTo(this.gameObject, iTween.Hash("from", 0, "to", SelectMultiPlayerWorld.PayToPlay[(SelectWorld_BM.selectedWorld - 3)] * 2, "onupdate", "UpdateCoinsText", "time", 2.0f, "easetype", iTween.EaseType.linear, "oncomplete", "CoinsAnimFinish"));
        
    }
    /// <summary>
    /// Tween callback in which val climbs from 0 to the prize. The total shown is the already
    /// credited balance minus the prize plus val, so a balance of 1100, a prize of 100 and a val of
    /// 40 show 1040, and the counter rises to the real balance.
    /// </summary>
    void UpdateCoinsText(int val)
    {
        if (IsWinner)
        {
            mtext_playerReward.text = val.ToString();
            mtext_opponentReward.text = "0";
        }
        else
        {
            mtext_opponentReward.text = val.ToString();
            mtext_playerReward.text = "0";
        }
        CoinsText.text = ((StoreManager.GetCoins() - SelectMultiPlayerWorld.PayToPlay[(SelectWorld_BM.selectedWorld - 3)] * 2) + val).ToString();
    }

    /// <summary>
    /// Snaps both texts to their final values in case the last tween step did not land exactly on
    /// the prize.
    /// </summary>
    void CoinsAnimFinish()
    {
        if (IsWinner)
        {
            mtext_playerReward.text = (SelectMultiPlayerWorld.PayToPlay[(SelectWorld_BM.selectedWorld - 3)] * 2).ToString();
        }
        else
        {
            mtext_opponentReward.text = (SelectMultiPlayerWorld.PayToPlay[(SelectWorld_BM.selectedWorld - 3)] * 2).ToString();
        }
        CoinsText.text = StoreManager.GetCoins().ToString();
    }

    /// <summary>
    /// Network cleanup runs only in online matches. AI matches go straight to the menu scene, which
    /// opens on page 3.
    /// </summary>
    public void Home()
    {
        if (!Menu_BikeMaster.Is_Ai)
        {
            DemoGUI.Instance.ResetValues();
            DemoGUI.Instance.GameInstance.OpLeaveRoom(true);
            DemoGUI.Instance.GameInstance.Disconnect();
        }
        StaticVariables_m.mMenustate = eMenuState.MenuPage;
        AllMenuController_BikeMaster.startwithPage = 3;
        loading.LoadTheLevel("MENU_BIKEMASTER");
    }

    /// <summary>
    /// The entry fee of the current world is the minimum balance needed, and below it the store
    /// opens instead of a request being sent. The button is disabled on every path, whether or not
    /// a request went out.
    /// </summary>
    public void Rematch()
    {
        int coins = StoreManager.GetCoins();

        Debug.Log(DemoGUI.Instance.GameInstance.CheckConnection() + " rematch---" + coins);
        if (coins < SelectMultiPlayerWorld.PayToPlay[(SelectWorld_BM.selectedWorld - 3)])
        {
            storePageRef.gameObject.SetActive(true);
        }
        else if (DemoGUI.Instance.GameInstance.CheckConnection())
        {
            DemoGUI.Instance.GameInstance.SendRematchRequest();
        }
        else
        {
        }
        RematchButton.interactable = false;
    }

    /// <summary>
    /// Handles an incoming rematch request. It is accepted only when the player can cover the entry
    /// fee, and otherwise it is declined and the store is opened.
    /// </summary>
    public void GotRematchRequest()
    {
        int coins = StoreManager.GetCoins();
        if (coins < SelectMultiPlayerWorld.PayToPlay[(SelectWorld_BM.selectedWorld - 3)])
        {
            DemoGUI.Instance.GameInstance.DeclinedRematchRequest();
            storePageRef.gameObject.SetActive(true);
        }
        else
        {
            DemoGUI.Instance.GameInstance.AcceptedRematchRequest();
        }
    }

    public void OpenStore()
    {
        storePageRef.gameObject.SetActive(true);

    }
    public void Shareit()
    {
        Debug.Log("shareit.....");
        AdsManagerOld.mee.ShareFBMatch3(8,string.Empty);
    }
}
