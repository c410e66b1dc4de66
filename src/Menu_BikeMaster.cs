/*
 * Controls the main menu panel, opening and closing it and handing over to level selection, world
 * selection, user levels and the level editor scene. Open sets
 * AllMenuController_BikeMaster.Gamestate_str to menupage, and Close sets it to null and clears
 * IsMultiPlayer. For that reason, each transition calls Close before opening the next panel.
 */
using UnityEngine;
using UnityEngine.UI;


public class Menu_BikeMaster : MonoBehaviour {

	public LevelSelection_BikeMaster lvlSelection;
	public UserLevels_BM userLevelsScriptRef;
	public SelectWorld_BM selectWorldRef;
	public SelectMultiPlayerWorld selectMultiPlayerWorldRef;
	public static bool IsMultiPlayer = false;
	public logInPage_BM loginScriptRef;
	public static bool goingtoFail = false;
	public static bool Is_Ai = false;
	public static Menu_BikeMaster instance;
	public Text Mycoins_txt;
	public GameObject MyLevel_prefab;

	/// <summary>
	/// Runs each time the object is enabled, so instance points at this menu and the opening sound
	/// plays again.
	/// </summary>
	void OnEnable()
	{			
		instance = this;		
		Open (0.1f);
	}

	void Awake()
	{
		Debug.Log ("Menu-----");
		//Destroy instances
		if(LevelsManager.gob)
			Destroy(LevelsManager.gob);

	}
	void Start () 
	{
	
	}

	private void checkAuthentication()
	{
		

	}

	public void GotoScene()
	{
		Application.LoadLevel ("LevelEditor");
	}
	
	public void Close()
	{
		AllMenuController_BikeMaster.Gamestate_str = "null";
		gameObject.SetActive (false);
		IsMultiPlayer = false;
	}

	public void Open(float delay = 0f)
	{
		AllMenuController_BikeMaster.Gamestate_str = "menupage";
		gameObject.SetActive (true);
		if(SoundManager.obj)
			SoundManager.obj.PlaySource2Clip(0,0.2f);
		Debug.Log("Hidebutton------------------------------");
	}

	public void OpenLevelSelection()
	{
		Close();
		lvlSelection.Open();
	}

	public void OpenWorldSelection(bool isMultiPlayer)
	{
		Close();
		if(!isMultiPlayer)
			selectWorldRef.Open();
		else
			selectMultiPlayerWorldRef.Open();
	}

	/// <summary>
	/// Goes through the static instance, so it depends on OnEnable having run. It opens multiplayer
	/// world selection and closes the login panel if that panel is showing.
	/// </summary>
	public void OpenLogInPop()
	{
		print (" its multyplayer  calling function");
		instance.OpenWorldSelection (true);
		if(loginScriptRef!=null && loginScriptRef.gameObject.activeSelf)
		{
			loginScriptRef.Close();	
		}

	}

	public void OnSaveGameClick()
	{
		Debug.Log ("Click icloud levelsunlocked " + PlayerPrefManager.getIntVal (PlayerPrefManager.levels_Wa_Unlocked,1));
	}

	public void OpenSettings()
	{

		Close();


	}


	public bool isMenuOpen()
	{
		return gameObject.activeInHierarchy;
	}

	public void OpenUserLevels()
	{
		Close();
		userLevelsScriptRef.Open();
		IsMultiPlayer = false;
	}
}
