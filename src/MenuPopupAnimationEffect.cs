using UnityEngine;
using System.Collections;

/// <summary>
/// Entry and exit animation of one main-menu page. UI_mananger_m activates the page and starts
/// EntryAnimation, which holds the menu state at None (buttons ignored) until every element has
/// come in and then sets the page's state. ExitAnimation plays the reverse and deactivates the page.
/// </summary>
public class MenuPopupAnimationEffect : MonoBehaviour
{
	public GameObject Obj_TopBar = null;
	public GameObject Obj_BottomBar = null;
	public GameObject[] arr_ScalingObjects = new GameObject[0];
	private float posY_top;
	private float posY_btm;

	/// <summary>
	/// Rest Y positions are captured once, before any animation shifts the bars.
	/// </summary>
	void Awake ()
	{
		if (Obj_TopBar)
			posY_top = Obj_TopBar.transform.localPosition.y;
		if (Obj_BottomBar)
			posY_btm = Obj_BottomBar.transform.localPosition.y;
	}

	/// <summary>
	/// Puts the bars back at rest, so the next entry's 100 unit offset starts from the right place.
	/// </summary>
	void OnDisable ()
	{
		if (Obj_TopBar)
			Obj_TopBar.transform.localPosition = new Vector3 (Obj_TopBar.transform.localPosition.x,
				posY_top, Obj_TopBar.transform.localPosition.z);
		if (Obj_BottomBar)
			Obj_BottomBar.transform.localPosition = new Vector3 (Obj_BottomBar.transform.localPosition.x,
				posY_btm, Obj_BottomBar.transform.localPosition.z);
	}

	/// <summary>
	/// Run with StartCoroutine after the page is activated. The bars start 100 units off screen and
	/// the items at scale zero; after delaytime they come in one after another, 0.15 s apart.
	/// </summary>
	public IEnumerator EntryAnimation (eMenuState state, float delaytime)
	{
		StaticVariables_m.mMenustate = eMenuState.None;
		if (Obj_TopBar)
			Obj_TopBar.transform.localPosition = new Vector3 (Obj_TopBar.transform.localPosition.x,
				posY_top + 100, Obj_TopBar.transform.localPosition.z);
		if (Obj_BottomBar)
			Obj_BottomBar.transform.localPosition = new Vector3 (Obj_BottomBar.transform.localPosition.x,
				posY_btm - 100, Obj_BottomBar.transform.localPosition.z);
		for (int i = 0; i < arr_ScalingObjects.Length; i++) {
			arr_ScalingObjects [i].transform.localScale = Vector3.zero;
		}

		yield return new WaitForSeconds (delaytime);

		if (Obj_TopBar) {
			iTween.MoveTo (Obj_TopBar, iTween.Hash ("y", posY_top, "time", 0.35f, "easetype", iTween.EaseType.easeOutSine, "islocal", true));
			yield return new WaitForSeconds (0.15f);
		}
		if (Obj_BottomBar) {
			iTween.MoveTo (Obj_BottomBar, iTween.Hash ("y", posY_btm, "time", 0.35f, "easetype", iTween.EaseType.easeOutSine, "islocal", true));
			yield return new WaitForSeconds (0.15f);
		}
		for (int i = 0; i < arr_ScalingObjects.Length; i++) {
			// Each item starts tilted by -45° and turns upright while it scales up.
			arr_ScalingObjects [i].transform.localEulerAngles = new Vector3 (0, 0, -45);
			iTween.ScaleTo (arr_ScalingObjects [i], iTween.Hash ("scale", Vector3.one, "time", 0.35f, "easetype", iTween.EaseType.easeOutBounce, "islocal", true));
			iTween.RotateTo (arr_ScalingObjects [i], iTween.Hash ("rotation", Vector3.zero, "time", 0.25f, "easetype", iTween.EaseType.easeOutSine));
			yield return new WaitForSeconds (0.15f);
		}
		yield return new WaitForSeconds (0.1f);
		// Only now do the menu buttons act on this page.
		StaticVariables_m.mMenustate = state;
	}

	/// <summary>
	/// Shrinks the items, slides the bars out, then deactivates the page.
	/// The menu state is left to the caller.
	/// </summary>
	public IEnumerator ExitAnimation ()
	{
		for (int i = 0; i < arr_ScalingObjects.Length; i++) {
			iTween.ScaleTo (arr_ScalingObjects [i], iTween.Hash ("scale", Vector3.zero, "time", 0.25f, "easetype", iTween.EaseType.easeInBack));
			yield return new WaitForSeconds (0.05f);
		}
		if (Obj_TopBar) {
			iTween.MoveTo (Obj_TopBar, iTween.Hash ("y", posY_top + 100, "time", 0.35f, "easetype", iTween.EaseType.easeOutSine, "islocal", true));
			yield return new WaitForSeconds (0.15f);
		}
		if (Obj_BottomBar) {
			iTween.MoveTo (Obj_BottomBar, iTween.Hash ("y", posY_btm - 100f, "time", 0.35f, "easetype", iTween.EaseType.easeOutSine, "islocal", true));
			yield return new WaitForSeconds (0.15f);
		}
		yield return new WaitForSeconds (0.15f);
		gameObject.SetActive (false);
	}
}
