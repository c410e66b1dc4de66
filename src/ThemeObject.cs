/*
 * Theme button handler: stores its id as the current theme, toggles the theme list, applies the
 * theme and saves the choice to Menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class ThemeObject : MonoBehaviour {

	//Ref Vars
	public Inventory inventoryRef;
	public ThemesList themeListRef;
	public MainView mainViewRef;

	public int themeId; 

	public void changeTheme () 
	{

		ThemesList.CurrentTheme = themeId;

		themeListRef.ShowThemesList ();
		themeListRef.ChangeThemeTo (themeId);
		Menu.skyboxnumber = themeId;

	}
}
