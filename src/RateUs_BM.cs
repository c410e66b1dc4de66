using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The "rate us" popup of the menu.
/// </summary>
public class RateUs_BM : MonoBehaviour {

	public Text dynmaicText;

	public void Close()
	{
		gameObject.SetActive(false);
	}

	public void Open()
	{
		gameObject.SetActive(true);
	}

	/// <summary>
	/// The rated flag is saved before the rate dialog is asked for, as Share_BM does for sharing.
	/// </summary>
	public void RateUs()
	{
		PlayerPrefManager.setIntVal(PlayerPrefManager.rated, 1);
		MyAdsManager.myScript.Native_Rate();
		Close();
	}

	public void AssignText(string str)
	{
		dynmaicText.text = str;
	}
}
