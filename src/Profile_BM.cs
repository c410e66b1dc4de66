using UnityEngine;

/// <summary>
/// The profile popup of the menu; the Back key closes it (AllMenuController_BikeMaster.CheckAllPops).
/// </summary>
public class Profile_BM : MonoBehaviour {

	public void Close()
	{
		gameObject.SetActive(false);
	}
}
