/*
 * Plays staged entry and exit animations for a UI panel: a background fade through its
 * CanvasGroup, top and bottom bars sliding in from 100 units off their rest height, and a list of
 * objects that pop in with a bounce and a turn. Awake saves each bar's rest y, which both
 * coroutines and OnDisable use as the home position. Callers must run EntryAnimation or
 * ExitAnimation through StartCoroutine. The exit ends by deactivating the panel, which fires
 * OnDisable and snaps the bars home for the next entry.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class InGameUI_Tween : MonoBehaviour
{
		public GameObject obj_BG = null;
		public GameObject Obj_TopBar = null;
		public GameObject Obj_BottomBar = null;
		public GameObject[] arr_ScalingObjects = null;
		private float posY_top;
		private float posY_btm;
		
		void Start ()
		{		
		}
		void Awake ()
		{
				if (Obj_TopBar) {
						posY_top = Obj_TopBar.GetComponent<RectTransform> ().localPosition.y;
			
				}
				if (Obj_BottomBar) {
						posY_btm = Obj_BottomBar.GetComponent<RectTransform> ().localPosition.y;
			
				}
		}
		void OnEnable ()
		{
		}
		/// <summary>
		/// Undoes the 100 unit offset left by ExitAnimation or by an interrupted tween, keeping
		/// each bar's x and z.
		/// </summary>
		void OnDisable ()
		{
				if (Obj_TopBar)
						Obj_TopBar.GetComponent<RectTransform> ().localPosition = new Vector3 (Obj_TopBar.
GetComponent<RectTransform> ().localPosition.x,
		posY_top, Obj_TopBar.GetComponent<RectTransform> ().localPosition.z);
		
				if (Obj_BottomBar)
						Obj_BottomBar.GetComponent<RectTransform> ().localPosition = new Vector3 (Obj_BottomBar.
GetComponent<RectTransform> ().localPosition.x,
		posY_btm, Obj_BottomBar.GetComponent<RectTransform> ().localPosition.z);
		
		}
		/// <summary>
		/// With both bars, three scaling objects and the default delay, the total time is 0.1 +
		/// 0.15 + 0.15 + 0.15 + 3 × 0.15 + 0.1 = 1.1 seconds.
		/// </summary>
		public IEnumerator EntryAnimation (float delaytime = 0.1f)
		{
		Debug.Log ("Called");
		if (obj_BG) {
			obj_BG.GetComponent<CanvasGroup> ().alpha = 0;
		}
	
				// The offset is added to the current y rather than the saved one, but the slide
				// below targets posY_top, so a bar resting at 500 starts at 600 and returns to
				// 500.
				if (Obj_TopBar)
						Obj_TopBar.GetComponent<RectTransform> ().localPosition = new Vector3 (Obj_TopBar.GetComponent<RectTransform> ().localPosition.x, 
		Obj_TopBar.GetComponent<RectTransform> ().localPosition.y + 100, Obj_TopBar.GetComponent<RectTransform> ().localPosition.z);
		
				if (Obj_BottomBar)
						Obj_BottomBar.GetComponent<RectTransform> ().localPosition = new Vector3 (Obj_BottomBar.GetComponent<RectTransform> ().localPosition.x, 
		Obj_BottomBar.GetComponent<RectTransform> ().localPosition.y - 100, Obj_BottomBar.GetComponent<RectTransform> ().localPosition.z);
		
		for (int i = 0; i < arr_ScalingObjects.Length; i++) {
			arr_ScalingObjects [i].transform.localScale = Vector3.zero;
		}
	
		yield return new WaitForSeconds (delaytime);
	
		if (obj_BG) {
		// ValueTo animates a number, not the object. iTween calls fadeValueChangeBG by name on
		// this object with each new value, so that method's name must not change.
		iTween.ValueTo (obj_BG.gameObject, iTween.Hash (
					"from", 0, 
					"to", 1,
					"time", 0.15f, 
					"easetype", iTween.EaseType.linear, 
					"onupdate", "fadeValueChangeBG",
					"onupdatetarget", this.gameObject));
		}

		yield return new WaitForSeconds (0.15f);	
		if (Obj_TopBar) {
				iTween.MoveTo (Obj_TopBar, iTween.Hash ("y", posY_top, "time", 0.35f, "easetype", iTween.EaseType.easeOutSine, "islocal", true));								
				yield return new WaitForSeconds (0.15f);	
		}
		if (Obj_BottomBar) {
				iTween.MoveTo (Obj_BottomBar, iTween.Hash ("y", posY_btm, "time", 0.35f, "easetype", iTween.EaseType.easeOutSine, "islocal", true));	
				yield return new WaitForSeconds (0.15f);	
		}
		for (int i = 0; i < arr_ScalingObjects.Length; i++) {
			// Starting at -45 degrees on z lets the RotateTo below turn each item upright while it
			// scales up.
			arr_ScalingObjects [i].transform.localEulerAngles = new Vector3 (0, 0, -45);

						iTween.ScaleTo (arr_ScalingObjects [i], iTween.Hash ("scale", Vector3.one, "time", 0.35f, "easetype", iTween.EaseType.easeOutBounce, "islocal", true));	
				iTween.RotateTo (arr_ScalingObjects[i], iTween.Hash ("rotation",Vector3.zero,"time",0.25f,"easetype",iTween.EaseType.easeOutSine));
			
						yield return new WaitForSeconds (0.15f);	
		}	
		yield return new WaitForSeconds (0.1f);	
	}
	void fadeValueChangeBG (float val)
	{
		obj_BG.GetComponent<CanvasGroup> ().alpha = val;
	}
	
	public IEnumerator ExitAnimation ()
	{	
		for (int i = 0; i < arr_ScalingObjects.Length; i++) {						
						iTween.ScaleTo (arr_ScalingObjects [i], 
			iTween.Hash ("scale", Vector3.zero, "time", 0.25f, "easetype", iTween.EaseType.easeOutBack));	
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
		if (obj_BG) {
		iTween.ValueTo (obj_BG.gameObject, iTween.Hash (
					"from", 1, 
					"to", 0,
					"time", 0.15f, 
					"easetype", iTween.EaseType.linear, 
					"onupdate", "fadeValueChangeBG",
					"onupdatetarget", this.gameObject));
		}		
		yield return new WaitForSeconds (0.15f);
		gameObject.SetActive (false);	
	}
}
