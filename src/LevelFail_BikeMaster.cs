/*
 * Resets level objects when shown, then animates the fail panel in and grants coins. OnEnable
 * resets objects through LevelResetHandler when one exists, sets the time scale to 1, hides the
 * pause button and runs the slide and button tweens. The tween method then calls RewardPlayer, so
 * every enable adds 500 stored coins. Replay and GoHome set the menu state and load the menu
 * scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelFail_BikeMaster : MonoBehaviour
{
    private string[] failstring = { "Level Incomplete!", "Sorry, better luck next time!", "Let’s Practice More!", "Give it another try!", "Another try?" };
    public GameObject mg_alphaSlide;
    public GameObject[] mg_buttons;
	public GameObject PauseBtn;
    public Text mtext_rewardFail;
    private int LvlScore;
    public int TotalCoins;

	private float val=100;
	private float mf_offsetValue =1500.0f;

    string[] failText = { "Try  again!", "You Failed!", "Track Crash!", "Bike Busted!" };

    void OnEnable()
    {
        if (LevelResetHandler.instance)
        {
            Debug.Log("ResetCalled LF");
            LevelResetHandler.instance.ResetAllObject();
        }

        // Time scale is set back to 1 here and again in Close, so a paused game runs at normal
        // speed while the panel is up.
        Time.timeScale = 1;

		PauseBtn.SetActive (false);


        MotorBikeRacing();
		
    }

    public void Close()
    {
        this.gameObject.SetActive(false);
        Time.timeScale = 1;
    }

    public void Open()
    {
        this.gameObject.SetActive(true);
    }

	public void Replay()
	{

		StaticVariables_m.mMenustate = eMenuState.Bikepage;
		loading.LoadTheLevel("MENU_BIKEMASTER");
		StaticVariables_m.sv_fromInGame = true;
		// The panel closes itself one second after the menu scene load is requested.
		Invoke("Close", 1);

       

	}

	public void GoHome()
	{

        StaticVariables_m.mMenustate = eMenuState.MenuPage;
        loading.LoadTheLevel("MENU_BIKEMASTER");

        
        // Only leaving for home clears the fail count; Replay keeps it.
        GameController.totalFails = 0;
	}

    public void MotorBikeRacing()
    {
        // The slide starts after 0.25 s and each button 0.25 s after
        // the previous one, so with three buttons they start at 0.5, 0.75 and 1.0 s.
        float delayTime = 0.25f;
       

        // The slide starts 1500 units left of its placed x and springs back to where it was
        // placed.
        iTween.MoveFrom(mg_alphaSlide, iTween.Hash("x", mg_alphaSlide.transform.position.x - mf_offsetValue, "Time", 1, "delay", delayTime, "easetype", iTween.EaseType.easeOutElastic));

        for (int i = 0; i < mg_buttons.Length; i++)
        {
            delayTime = delayTime + 0.25f;

            // Each button grows from zero to the scale it was given in the scene.
            iTween.ScaleFrom(mg_buttons[i], iTween.Hash("Scale",Vector3.zero, "Time", 1, "delay", delayTime, "easetype", iTween.EaseType.easeOutElastic));
        }

        RewardPlayer();
    }



    void RewardPlayer()
    {
        // The label always shows 500, whatever the stored total is.
        mtext_rewardFail.text = "500";
        // Read, add, write back: a stored 1200 (or 0 if nothing is stored) becomes 1700 (or 500),
        // then the coin display is refreshed.
        TotalCoins = PlayerPrefManager.getIntVal(PlayerPrefManager.totalCoinsHave, 0);
        TotalCoins += 500;
        PlayerPrefManager.setIntVal(PlayerPrefManager.totalCoinsHave, TotalCoins);
        CoinsStatus.mee.updateCoins();

    }


    public void WatchVideoGetCoin()
    {
        StoreManager.AddCoins(1000,true);
        CoinsStatus.mee.updateCoins();
    }

public void UnlockAll()
{
    Purchaser.Instance.BuyProductID(2);
 }

}
