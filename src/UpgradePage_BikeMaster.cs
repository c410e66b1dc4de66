/*
 * Controls how the upgrade page shows and hides, moves the camera and animates the bike, working
 * with UpgradeController_BM on the same GameObject. Awake registers the static instance and
 * deactivates the page. Open reactivates it, which fires OnEnable to slide the UI in, then places
 * the camera and bike and selects the current bike through the controller. Tab changes call
 * moveCamTo to tween the camera to that category's view, and GotoLevel checks the controller's
 * lock state before loading the game scene. After each opening, HideUnlockBtn re-applies a stored
 * unlock-all flag and hides one button once the flags are clear.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class UpgradePage_BikeMaster : MonoBehaviour
{
	public LevelSelection_BikeMaster lvlSelctionScript;

	public Menu_BikeMaster menuScriptRef;

	public UpgradeController_BM upgradeCtrScriptRef;

	public RateUs_BM rateScriptRef;

	public Share_BM shareRef;

	public DiscountPop_BM discountRef;

	public GameObject[] objectsType1;

	public GameObject[] objectsType2;

	public Transform upgradeCamPos;

	public Transform trouserCamPos;

	public Transform pantCamPos;

	public Transform helmetPos;

	public GameObject bikeObjectRef;

	public GameObject set2;

	public GameObject bikeUpgradeEffect;

	/// <summary>
	/// Vertical offset for the slide-in: objectsType1 start 150 above their place and objectsType2
	/// start 150 below.
	/// </summary>
	private float val = 150f;

	public static UpgradePage_BikeMaster instance;

	private Vector3 targPos = Vector3.zero;

	private Vector3 targRotation = Vector3.zero;

	/// <summary>
	/// Counts every enable of the page; here it is only logged.
	/// </summary>
	public static int bikeUpgradeVisits = 0;

	private void Start()
	{
	}

	private void OnEnable()
	{
		Debug.LogError("Inupgrade...");
		// Stopping any running tween first keeps repeated openings from stacking slide-ins.
		// MoveFrom animates from the offset back to the current position over 1.5 seconds.
		foreach (GameObject obj in this.objectsType1)
		{
			iTween.Stop(obj);
			iTween.MoveFrom(obj, iTween.Hash(new object[]
			{
				"y",
				obj.transform.position.y + this.val,
				"time",
				1.5f,
				"delay",
				0f
			}));
		}
		foreach (GameObject obj in this.objectsType2)
		{
			iTween.Stop(obj);
			iTween.MoveFrom(obj, iTween.Hash(new object[]
			{
				"y",
				obj.transform.position.y - this.val,
				"time",
				1.5f,
				"delay",
				0f
			}));
		}
		UpgradePage_BikeMaster.bikeUpgradeVisits++;
		Debug.Log(string.Concat(new object[]
		{
			"UnlockAllBikes, ",
			UpgradePage_BikeMaster.bikeUpgradeVisits,
			" %",
			UpgradePage_BikeMaster.bikeUpgradeVisits % 4,
			" rateScriptRef.gameObject.activeSelf",
			this.rateScriptRef.gameObject.activeSelf,
			" shareRef.gameObject.activeSelf=",
			this.shareRef.gameObject.activeSelf
		}));
		base.Invoke("HideUnlockBtn", 1f);
	}

	private void Awake()
	{
		// Deactivating here keeps the page hidden until Open, and lets OnEnable run again on each
		// Open.
		UpgradePage_BikeMaster.instance = this;
		base.gameObject.SetActive(false);
	}

	public void Close()
	{
		base.gameObject.SetActive(false);
		this.bikeObjectRef.GetComponent<ObjectOrbitRotator>().enabled = false;
		Vector3 localPosition = this.bikeObjectRef.transform.localPosition;
		// Close lowers the bike to local y 0.07; Open lifts it to 0.8, and completeAnim returns it
		// there.
		localPosition.y = 0.07f;
		this.bikeObjectRef.transform.localPosition = localPosition;
		this.set2.SetActive(false);
		this.bikeObjectRef.transform.rotation = Quaternion.identity;
	}

	public void Open()
	{
		base.gameObject.SetActive(true);
		Debug.Log("Open Upgrade Page " + base.GetComponent<UpgradeController_BM>().bikeUpgradeRef.current_bikeMenu);
		// The camera jumps straight to the upgrade view here; later moves are tweened by
		// moveCamTo.
		Camera.main.transform.position = this.upgradeCamPos.position;
		Camera.main.transform.rotation = this.upgradeCamPos.rotation;
		this.bikeObjectRef.GetComponent<ObjectOrbitRotator>().enabled = true;
		Vector3 localPosition = this.bikeObjectRef.transform.localPosition;
		localPosition.y = 0.8f;
		this.bikeObjectRef.transform.localPosition = localPosition;
		this.set2.SetActive(true);
		// Reads current_bikeMenu through the controller on this same GameObject, so both
		// components must sit together.
		base.GetComponent<UpgradeController_BM>().chooseItem(base.GetComponent<UpgradeController_BM>().bikeUpgradeRef.current_bikeMenu);
		base.GetComponent<UpgradeController_BM>().CheckPNBtnsStatus();
		SmoothFollowCs.mee.player = SmoothFollowCs.mee.playerhead;
		if (SoundManager.obj)
		{
			SoundManager.obj.PlaySource2Clip(0, 0.2f);
		}
		// The particle burst starts 0.2 seconds after opening, and deelay2 hides it 0.8 seconds
		// later, at 1.0 seconds.
		base.Invoke("deelay", 0.2f);
	}

	private void deelay2()
	{
		UpgradeController_BM.mee.trans_particles.SetActive(false);
	}

	private void deelay()
	{
		UpgradeController_BM.mee.trans_particles.GetComponent<ParticleEmitter>().Emit();
		UpgradeController_BM.mee.trans_particles.SetActive(true);
		base.Invoke("deelay2", 0.8f);
	}

	public void OpenLvlSelection()
	{
		this.Close();
		this.lvlSelctionScript.Open();
	}

	public void ShowVideo(Button _btn)
	{
		_btn.interactable = false;
		// Adds one to the stored video counter before refreshing; at 5, the controller treats item
		// 2 as unlocked. The button stays disabled for 3 seconds to block repeat taps.
		PlayerPrefs.SetInt(PlayerPrefManager.bikeunlock_video, PlayerPrefs.GetInt(PlayerPrefManager.bikeunlock_video, 0) + 1);
		upgradeCtrScriptRef.CheckBikeStatus_video();
		base.StartCoroutine(this.Enablebutton(_btn));
	}

	private IEnumerator Enablebutton(Button _btn)
	{
		yield return new WaitForSeconds(3f);
		_btn.interactable = true;
		yield break;
	}

	/// <summary>
	/// True only when every flag but the last is 0.
	/// </summary>
	private bool CheckBikeUnlocks()
	{
		bool allUnlocked = true;
		// Reads whichever category's flags the controller last loaded.
		for (int i = 1; i < UpgradeController_BM.itemsLocksStatus.Length; i++)
		{
			if (UpgradeController_BM.itemsLocksStatus[i - 1] == 0)
			{
				UpgradeController_BM.itemsLocksStatus[i - 1] = 0;
			}
			else
			{
				allUnlocked = false;
			}
		}
		Debug.Log("key : " + allUnlocked);
		return allUnlocked;
	}

	public void StoreUnlockBikes()
	{
		Debug.Log("unlock bikes..");
	}

	public void UnlockBikes()
	{
		Debug.Log("unlock bikesss ");
		UpgradeController_BM.mee.unlockAll_bikeyes();
		PlayerPrefs.SetString(PlayerPrefManager.AllbikesDone, "true");
	}

	public void HideUnlockBtn()
	{
		// While the stored flag is "true", every opening clears the current tab's flags again
		// through UnlockBikes.
		if (PlayerPrefs.GetString(PlayerPrefManager.AllbikesDone) == "true")
		{
			this.UnlockBikes();
		}
		if (this.CheckBikeUnlocks())
		{
			// Hides objectsType2[2] once CheckBikeUnlocks reports the flags clear.
			this.objectsType2[2].gameObject.SetActive(false);
		}
	}

	public void GotoLevel()
	{
		// In single player, a locked item is either bought if affordable or sends the player to
		// the store, and the level loads only if it ends up unlocked. Multiplayer skips the check.
		if (!Menu_BikeMaster.IsMultiPlayer && this.upgradeCtrScriptRef.isItemLocked())
		{
			return;
		}
		// SelectedLevel is 1-based and the stored level is 0-based, so level 3 is saved and loaded
		// as 2.
		LevelsManager.levelToLoad = LevelSelection_BikeMaster.SelectedLevel - 1;
		StaticVariables_m.CurrentLevelNo = LevelSelection_BikeMaster.SelectedLevel - 1;
		PlayerPrefs.SetInt(StaticVariables_m.LastPlayedLevel, StaticVariables_m.CurrentLevelNo);
		Debug.Log("coming level... " + LevelsManager.levelToLoad);
		loading.LoadTheLevel("Game_Main");
	}

	public void GotoLvlFromWC()
	{
		// Same steps as GotoLevel, without the lock check.
		LevelsManager.levelToLoad = LevelSelection_BikeMaster.SelectedLevel - 1;
		StaticVariables_m.CurrentLevelNo = LevelSelection_BikeMaster.SelectedLevel - 1;
		PlayerPrefs.SetInt(StaticVariables_m.LastPlayedLevel, StaticVariables_m.CurrentLevelNo);
		loading.LoadTheLevel("Game_Main");
	}

	public void moveCamTo(int category)
	{
		// Category numbers follow the controller's tab order: 1 (jersey) uses trouserCamPos, 2
		// helmetPos, 3 pantCamPos, and bike and pack use the upgrade view.
		if (category == 1)
		{
			this.targPos = this.trouserCamPos.position;
			this.targRotation = this.trouserCamPos.rotation.eulerAngles;
		}
		else if (category == 2)
		{
			this.targPos = this.helmetPos.position;
			this.targRotation = this.helmetPos.rotation.eulerAngles;
		}
		else if (category == 3)
		{
			this.targPos = this.pantCamPos.position;
			this.targRotation = this.pantCamPos.rotation.eulerAngles;
		}
		else
		{
			this.targPos = this.upgradeCamPos.position;
			this.targRotation = this.upgradeCamPos.rotation.eulerAngles;
		}
		this.SetBikesRotation();
		// Stopping the camera's tweens first keeps a quick tab switch from fighting an unfinished
		// move.
		iTween.Stop(Camera.main.gameObject);
		iTween.MoveTo(Camera.main.gameObject, iTween.Hash(new object[]
		{
			"position",
			this.targPos,
			"time",
			1
		}));
		iTween.RotateTo(Camera.main.gameObject, iTween.Hash(new object[]
		{
			"rotation",
			this.targRotation,
			"time",
			1
		}));
	}

	public void SetBikesRotation()
	{
		iTween.Stop(this.bikeObjectRef);
		// Returns the bike to zero rotation over one second and shows the upgrade effect.
		iTween.RotateTo(this.bikeObjectRef, iTween.Hash(new object[]
		{
			"rotation",
			Vector3.zero,
			"time",
			1
		}));
		this.bikeUpgradeEffect.SetActive(true);
		// A pending hide is cancelled first, so the effect stays one second after the last selection.
		base.CancelInvoke("hidebikeEffect");
		base.Invoke("hidebikeEffect", 1f);
	}

	private void hidebikeEffect()
	{
		base.CancelInvoke("hidebikeEffect");
		this.bikeUpgradeEffect.SetActive(false);
	}

	public void AnimateBikeObject()
	{
		Debug.Log(" bef Complete");
		iTween.Stop(this.bikeObjectRef);
		// Drops the bike 5 units in local y while turning it; completeAnim takes over at 1.1
		// seconds, just after the one-second drop.
		iTween.MoveTo(this.bikeObjectRef, iTween.Hash(new object[]
		{
			"y",
			this.bikeObjectRef.transform.localPosition.y - 5f,
			"time",
			1,
			"isLocal",
			true,
			"easeType",
			iTween.EaseType.easeInOutBack
		}));
		iTween.RotateBy(this.bikeObjectRef, iTween.Hash(new object[]
		{
			"y",
			0.6f,
			"time",
			1.5f
		}));
		base.Invoke("completeAnim", 1.1f);
	}

	public void completeAnim()
	{
		Debug.Log(" on Complete");
		iTween.Stop(this.bikeObjectRef);
		// Brings the bike back to local y 0.8, the height Open uses, and resets its rotation.
		iTween.MoveTo(this.bikeObjectRef, iTween.Hash(new object[]
		{
			"y",
			0.8f,
			"time",
			0.5f,
			"easeType",
			iTween.EaseType.easeOutBack,
			"isLocal",
			true
		}));
		iTween.RotateTo(this.bikeObjectRef, iTween.Hash(new object[]
		{
			"rotation",
			Vector3.zero,
			"time",
			1,
			"easeType",
			iTween.EaseType.easeOutBack
		}));
	}
}
