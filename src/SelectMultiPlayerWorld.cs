/*
 * Runs the multiplayer world picker. On enable it shows the stored profile picture and name, and
 * it routes to the menu or to single-player world selection. When a world is picked, it checks the
 * coin balance against that world's entry fee. If coins suffice, it sets the multiplayer flag,
 * stores the world in SelectWorld_BM.selectedWorld and opens the connecting screen.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class SelectMultiPlayerWorld : MonoBehaviour
{

    public Menu_BikeMaster menuScriptRef;
    public ConnectingPlayers connectingPlayersRef;
    public SelectWorld_BM selectWorldRef;
    public StorePage_BM StorePageRef;
    public static SelectMultiPlayerWorld Instance;


    private float val = 1000;

    /// <summary>
    /// Entry fees offset by three: world 3 costs 2000, world 4 costs 5000 and world 5 costs 10000.
    /// </summary>
    public static int[] PayToPlay = new int[] { 2000, 5000, 10000 };

    public Image ProfilePic;
    public Text profileNAme;

    void Start()
    {
        print("Multiplayer    +  :::" + gameObject.name);
        print("ma with this obj  : " + gameObject.name);
        Instance = this;
        SetFreeCashProperties();
    }

    /// <summary>
    /// Disables the button, then Enablebutton turns it back on three seconds later, which blocks
    /// repeat presses in that window.
    /// </summary>
    public void ShowVideo(Button _btn)
    {
        _btn.interactable = false;
        int extra = PlayerPrefs.GetInt(PlayerPrefManager.bikeunlock_video, 0);

        StartCoroutine(Enablebutton(_btn));
    }
    IEnumerator Enablebutton(Button _btn)
    {
        yield return new WaitForSeconds(3);
        _btn.interactable = true;
    }

    public void SetFreeCashProperties()
    {
    }

    void OnEnable()
    {
        ProfilePic.sprite = UI_mananger_m.Instance.ProfileImages[PlayerPrefs.GetInt(StaticVariables_m.ProfilePicNo)];
        profileNAme.text = PlayerPrefs.GetString(StaticVariables_m.ProfileName);

    }
    void OnDisable()
    {

    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    public void Open()
    {
        Debug.Log("SET ACTIVEEEE");
        gameObject.SetActive(true);
    }

    public void OpenMenu()
    {
        Close();
        menuScriptRef.Open(0);
    }

    public void OpenWoldSelection()
    {
        Close();
        selectWorldRef.Open();
    }

    /// <summary>
    /// worldNo must be 3 to 5 to index PayToPlay. For example, with 4000 coins world 4 needs 5000,
    /// so the store opens and nothing else changes.
    /// </summary>
    public void SelectWorld(int worldNo)
    {

        if (StoreManager.GetCoins() < PayToPlay[worldNo - 3])
        {
            UI_mananger_m.Instance.ButtonClick("Store");
            Debug.LogError("Not enough coins , Open store" + StoreManager.GetCoins());
            return;

        }
        
        Menu_BikeMaster.IsMultiPlayer = true;
        SelectWorld_BM.selectedWorld = worldNo;
        connectingPlayersRef.Open();
        UI_mananger_m.Instance.ButtonClick("Connect");

    }

    public void GetFreeCash()
    {
      
    }
}
