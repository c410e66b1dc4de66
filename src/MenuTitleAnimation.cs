/*
 * Plays a menu screen's entry and exit animations with iTween: the top and bottom bars slide in
 * from 100 units off their resting heights, the title image fades in, and each scaling object pops
 * in with a spin. OnEnable records the bars' resting y values, both coroutines tween relative to
 * them, and OnDisable snaps the bars back to them. EntryAnimation holds the shared menu state at
 * None until the sequence ends. ExitAnimation reverses the motion and then deactivates the object.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class MenuTitleAnimation : MonoBehaviour
{
	private void Start()
	{
	}

	/// <summary>
	/// Captures resting heights before any offset is applied; the coroutines rely on these as their
	/// targets.
	/// </summary>
	private void OnEnable()
	{
		if (this.Obj_TopBar)
		{
			this.posY_top = this.Obj_TopBar.GetComponent<RectTransform>().localPosition.y;
		}
		if (this.Obj_BottomBar)
		{
			this.posY_btm = this.Obj_BottomBar.GetComponent<RectTransform>().localPosition.y;
		}
	}

	/// <summary>
	/// Exit leaves the bars 100 units off, so this restores the recorded heights for the next
	/// enable.
	/// </summary>
	private void OnDisable()
	{
		if (this.Obj_TopBar)
		{
			this.Obj_TopBar.GetComponent<RectTransform>().localPosition = new Vector3(this.Obj_TopBar.GetComponent<RectTransform>().localPosition.x, this.posY_top, this.Obj_TopBar.GetComponent<RectTransform>().localPosition.z);
		}
		if (this.Obj_BottomBar)
		{
			this.Obj_BottomBar.GetComponent<RectTransform>().localPosition = new Vector3(this.Obj_BottomBar.GetComponent<RectTransform>().localPosition.x, this.posY_btm, this.Obj_BottomBar.GetComponent<RectTransform>().localPosition.z);
		}
	}

	public IEnumerator EntryAnimation(float delaytime = 0.1f)
	{
		// The state stays None for the whole sequence and becomes MenuPage only at the end.
		StaticVariables_m.mMenustate = eMenuState.None;
		if (this.Obj_TopBar)
		{
			this.Obj_TopBar.GetComponent<RectTransform>().localPosition = new Vector3(this.Obj_TopBar.GetComponent<RectTransform>().localPosition.x, this.Obj_TopBar.GetComponent<RectTransform>().localPosition.y + 100f, this.Obj_TopBar.GetComponent<RectTransform>().localPosition.z);
		}
		if (this.Obj_BottomBar)
		{
			this.Obj_BottomBar.GetComponent<RectTransform>().localPosition = new Vector3(this.Obj_BottomBar.GetComponent<RectTransform>().localPosition.x, this.Obj_BottomBar.GetComponent<RectTransform>().localPosition.y - 100f, this.Obj_BottomBar.GetComponent<RectTransform>().localPosition.z);
		}
		// Hides the title and shrinks the objects before the delay, so nothing shows at rest
		// during the wait.
		this.onUpdateTitle(0f);
		for (int i = 0; i < this.arr_ScalingObjects.Length; i++)
		{
			this.arr_ScalingObjects[i].transform.localScale = Vector3.zero;
		}
		yield return new WaitForSeconds(delaytime);
		if (this.Obj_TopBar)
		{
			Debug.Log("Move Top :" + this.posY_top);
			iTween.MoveTo(this.Obj_TopBar, iTween.Hash(new object[]
			{
				"y",
				this.posY_top,
				"time",
				0.35f,
				"easetype",
				iTween.EaseType.easeOutSine,
				"islocal",
				true
			}));
			// The 0.15s wait staggers the bars: the bottom bar starts while the top bar's 0.35s
			// move is still running.
			yield return new WaitForSeconds(0.15f);
		}
		if (this.Obj_BottomBar)
		{
			Debug.Log("Move Btm :" + this.posY_btm);
			iTween.MoveTo(this.Obj_BottomBar, iTween.Hash(new object[]
			{
				"y",
				this.posY_btm,
				"time",
				0.35f,
				"easetype",
				iTween.EaseType.easeOutSine,
				"islocal",
				true
			}));
			yield return new WaitForSeconds(0.15f);
		}
		// iTween calls onUpdateTitle by name on this object with values rising from 0 to 1 over
		// 1.5s, so renaming that method silently stops the fade.
		iTween.ValueTo(this.obj_Title.gameObject, iTween.Hash(new object[]
		{
			"from",
			0f,
			"to",
			1f,
			"onupdate",
			"onUpdateTitle",
			"onupdatetarget",
			base.gameObject,
			"time",
			1.5f
		}));
		// The pop-ins start at 1s, overlapping the last half second of the fade.
		yield return new WaitForSeconds(1f);
		for (int i = 0; i < this.arr_ScalingObjects.Length; i++)
		{
			// The -45 degree tilt gives RotateTo something to unwind as each object grows, so it
			// spins into place.
			this.arr_ScalingObjects[i].transform.localEulerAngles = new Vector3(0f, 0f, -45f);
			iTween.ScaleTo(this.arr_ScalingObjects[i], iTween.Hash(new object[]
			{
				"scale",
				Vector3.one,
				"time",
				0.35f,
				"easetype",
				iTween.EaseType.easeOutBounce,
				"islocal",
				true
			}));
			iTween.RotateTo(this.arr_ScalingObjects[i], iTween.Hash(new object[]
			{
				"rotation",
				Vector3.zero,
				"time",
				0.25f,
				"easetype",
				iTween.EaseType.easeOutSine
			}));
			yield return new WaitForSeconds(0.15f);
		}
		yield return new WaitForSeconds(0.1f);
		StaticVariables_m.mMenustate = eMenuState.MenuPage;
		yield break;
	}

	public void onUpdateTitle(float val)
	{
		// Forces the colour to white, so any tint on the image is replaced and only the alpha
		// varies.
		this.obj_Title.color = new Color(1f, 1f, 1f, val);
	}

	public IEnumerator ExitAnimation()
	{
		for (int i = 0; i < this.arr_ScalingObjects.Length; i++)
		{
			iTween.ScaleTo(this.arr_ScalingObjects[i], iTween.Hash(new object[]
			{
				"scale",
				Vector3.zero,
				"time",
				0.25f,
				"easetype",
				iTween.EaseType.easeInBack
			}));
			yield return new WaitForSeconds(0.05f);
		}
		// The bars move to offsets from the recorded rest heights, not from where they currently
		// are.
		if (this.Obj_TopBar)
		{
			iTween.MoveTo(this.Obj_TopBar, iTween.Hash(new object[]
			{
				"y",
				this.posY_top + 100f,
				"time",
				0.35f,
				"easetype",
				iTween.EaseType.easeOutSine,
				"islocal",
				true
			}));
			yield return new WaitForSeconds(0.15f);
		}
		if (this.Obj_BottomBar)
		{
			iTween.MoveTo(this.Obj_BottomBar, iTween.Hash(new object[]
			{
				"y",
				this.posY_btm - 100f,
				"time",
				0.35f,
				"easetype",
				iTween.EaseType.easeOutSine,
				"islocal",
				true
			}));
			yield return new WaitForSeconds(0.15f);
		}
		yield return new WaitForSeconds(0.15f);
		// Deactivating triggers OnDisable, which snaps the bars back to rest.
		base.gameObject.SetActive(false);
		yield break;
	}

	public Image obj_Title;

	public GameObject Obj_TopBar;

	public GameObject Obj_BottomBar;

	public GameObject[] arr_ScalingObjects;

	private float posY_top;

	private float posY_btm;
}
