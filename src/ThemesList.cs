/*
 * Theme picker: clones theme button images, slides a list open or closed with iTween, and applies
 * a theme by enabling its scene object and setting fog color and skybox. Start applies Menu's
 * saved skybox number and subscribes to inventory and mode events, which close the list or hide
 * and show its buttons. ChangeThemeTo raises ThemeChangedEvent, and toggling the list raises
 * isThemesOpenEvent.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class ThemesList : MonoBehaviour {

	//Ref Vars
	public Image gob;

	public List<Image> items;

	public Inventory inventoryScript;

	public Material[] skybox;

	public static int CurrentTheme;

	public GameObject[] themes;

	public Sprite[] ThemeSkins;

	public Color[] themeFogColor;

	public GameObject ListObject;

	public GameObject ListButton;

	public GameObject ListButton2;


	public GameObject arrowbtn;

	public delegate void ThemeChanged ();

	/// <summary>
	/// Static handle set in Start for other scripts.
	/// </summary>
	public static ThemesList mee=null;

	public delegate void isThemesOpen ();

	public static event isThemesOpen isThemesOpenEvent;

	public static event ThemeChanged ThemeChangedEvent;

	public static bool isOpen ;

	string[] objectNames = new string[] { "Theme1", "Theme2" };

	/// <summary>
	/// Local distance the list and second button move when opening or closing.
	/// </summary>
	int slideValue=110;

	void Start()
	{


		mee = this;

		isOpen = false;

		CurrentTheme = 0;

		//Add all size images specific to slots
		for (int i = 0; i < objectNames.Length-1; i++) {

		
			// Start adds only one clone, so items must already hold an entry for AssignTextures to
			// reach index 1.
			Image item = Instantiate (gob);
			item.transform.SetParent (gob.transform.parent);
			item.name = gob.name + i; 
			item.transform.localScale = Vector3.one;
			items.Add (item);

		}


		Invoke ("AssignTextures",1f);

		ChangeThemeTo (Menu.skyboxnumber);

		InventoryList.isInventoryOpenEvent += HideThemesList;

		MainView.IsTestingModeEvent += TestingOpened;
		MainView.IsEditorModeEvent+=EditorOpened;



	}

	void OnDisable()
	{

		// Matches the subscriptions made in Start, so handlers stop running while this list is
		// disabled.
		InventoryList.isInventoryOpenEvent-= HideThemesList;

		MainView.IsTestingModeEvent -= TestingOpened;
		MainView.IsEditorModeEvent-=EditorOpened;


	}



	void AssignTextures()
	{
		
		// items, ThemeSkins and each item's ThemeObject must exist at every index; each button's
		// id becomes its position.
		for (int i = 0; i < objectNames.Length; i++) {

			items [i].overrideSprite = ThemeSkins [i];
			items [i].GetComponent<ThemeObject> ().themeId = i;

		}

	}

	//Themes List methods
	public void ShowThemesList()
	{



		// When closed, slide the list and button down and turn the arrow to 0; when open, slide
		// them back up and turn it to 180.
		if (!isOpen)
		{

			iTween.MoveTo(ListObject, iTween.Hash("position", ListObject.transform.localPosition - Vector3.up*slideValue, "time", 0.5f, "isLocal", true));
			iTween.MoveTo(ListButton2, iTween.Hash("position", ListButton2.transform.localPosition - Vector3.up*slideValue, "time", 0.5f, "isLocal", true));

			iTween.RotateTo(arrowbtn, iTween.Hash("z", 0, "time", 0.5f));

		}
		else
		{

			iTween.MoveTo(ListObject, iTween.Hash("position", ListObject.transform.localPosition + Vector3.up*slideValue, "time", 0.5f, "isLocal", true));
			iTween.MoveTo(ListButton2, iTween.Hash("position", ListButton2.transform.localPosition + Vector3.up*slideValue, "time", 0.5f, "isLocal", true));

			iTween.RotateTo(arrowbtn, iTween.Hash("z", 180, "time", 0.5f));

		}

		isOpen = !isOpen;


		if (isThemesOpenEvent != null)
		{


			isThemesOpenEvent();

		}

	}

	void HideThemesList()
	{


		Debug.Log("hide Themes "+isOpen);

		// Unlike ShowThemesList, this only closes and raises no open event.
		if (isOpen)
		{
			
			iTween.MoveTo(ListObject, iTween.Hash("position", ListObject.transform.localPosition + Vector3.up*slideValue, "time", 0.5f, "isLocal", true));
			iTween.MoveTo(ListButton2, iTween.Hash("position", ListButton2.transform.localPosition + Vector3.up*slideValue, "time", 0.5f, "isLocal", true));
			iTween.RotateTo(arrowbtn, iTween.Hash("z", 180, "time", 0.5f));


			isOpen = false;


		}


}

	void HideListButton()
	{
		
		ListButton.SetActive(false);
		ListButton2.SetActive(false);

	}

	void TestingOpened()
	{

		HideThemesList ();
		// Buttons hide after the half-second closing tween ends.
		Invoke("HideListButton",0.5f);

	}

	void EditorOpened()
	{

		ListButton.SetActive(true);
		ListButton2.SetActive(true);

	}

	/// <summary>
	/// val must index themes, themeFogColor and skybox; every theme object is disabled before the
	/// chosen one is enabled.
	/// </summary>
	public void ChangeThemeTo(int val)
	{
		print ("change fog color " + val);

		for (int i = 0; i < themes.Length; i++) {

			themes [i].SetActive (false);

		}

		themes [val].SetActive (true);

		RenderSettings.fogColor = themeFogColor [val];

		if (val == 0) {

			RenderSettings.fog = true;

		} else {

			RenderSettings.fog = true;

		}

		RenderSettings.skybox = skybox [val];

	    if (ThemeChangedEvent != null)
	    {


	      ThemeChangedEvent();

	    }

	}
}
