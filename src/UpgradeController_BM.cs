/*
 * Drives the item-selection side of an upgrade screen with five categories: bikes, jerseys,
 * helmets, pants, and packs that set all four at once. SelectCategory loads that category's lock
 * flags into the shared static itemsLocksStatus. chooseItem is reached from the tabs or from the
 * next/previous coroutines; it writes the pick into bikeUpgradeRef, refreshes the stat images,
 * then calls checkLokStatsAndShowPrices to show a play button, a coin price or a video-unlock
 * prompt. Purchases go through isItemLocked and BuyItemYes, which charge coins, clear a flag and
 * save the array under the category's key. Prices are filled in Awake, before Start or any
 * selection reads them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UpgradeController_BM : MonoBehaviour
{
	public BikeUpgrade_Menu bikeUpgradeRef;

	public UpgradePage_BikeMaster upgradePageRef;

	public StorePage_BM storePageRef;

	public Button[] buttons;

	public Button[] typeButtons;

	public Button playButton;

	public Sprite[] plyButtonsSkins;

	public Text itemPriceTxt2;

	public GameObject bikeDetails;

	public GameObject coinImg;

	public Image[] specsArray;

	public Sprite[] specsSkins;

	public Text _NameTxt;

	/// <summary>
	/// Tab names in category-index order. SelectCategory and chooseItem compare against these exact
	/// strings, and getCurrentCategoryKey and priceDetailsList follow the same order.
	/// </summary>
	private string[] selections = new string[]
	{
		"Bike",
		"Jersey",
		"Helmet",
		"Pants",
		"Pack"
	};

	/// <summary>
	/// Kept in step with currentCategoryIndex; both start on the pack tab, index 4.
	/// </summary>
	private string currentSelection = "Pack";

	private int currentCategoryIndex = 4;

	/// <summary>
	/// Indices into specsSkins for the first stat image. UpdateSpecs reads them at the item number
	/// itself, not item - 1, so items 1 to 10 use entries 1 to 10.
	/// </summary>
	private int[] values = new int[]
	{
		0,
		3,
		1,
		2,
		3,
		3,
		2,
		3,
		4,
		4,
		4
	};

	/// <summary>
	/// Same indexing as values, for the second stat image.
	/// </summary>
	private int[] values2 = new int[]
	{
		3,
		1,
		2,
		4,
		3,
		3,
		3,
		3,
		3,
		4,
		4
	};

	/// <summary>
	/// Same indexing as values, for the third stat image.
	/// </summary>
	private int[] values3 = new int[]
	{
		1,
		2,
		4,
		3,
		2,
		3,
		4,
		4,
		4,
		4,
		4
	};

	/// <summary>
	/// Bike models shown one at a time by item number. CheckPNBtnsStatus always hides entry 0 and
	/// shows entry currentItem, so items 1 to typeButtons.Length each need an entry.
	/// </summary>
	public GameObject[] AllBikes;

	private string[] bikeNames = new string[]
	{
		"Stingray VZR",
		"Hopper 500",
		"LT Bumbleray",
		"Trail JP",
		"Thunder F8",
		"Hazelslash",
		"Blaze C20",
		"Tornado KL",
		"Lightning RZ",
		"Blizz Ride"
	};

	private string[] packNames = new string[]
	{
		"SpeedRay Pack",
		"Crimson Pack",
		"Fire Pack",
		"Dynamo Pack",
		"Alpha Pack",
		"Riders Pack",
		"Millennia Pack",
		"Esteem Pack",
		"Trophy Pack",
		"Ultimate Pack"
	};

	public GameObject[] Playbtns;

	public GameObject Bikewatch_btn;

	/// <summary>
	/// Coin prices indexed by item - 1, copied by AddPricesInfo into priceDetailsList. Item 1 costs
	/// 0 and is always treated as unlocked elsewhere.
	/// </summary>
	private int[] bikePrices = new int[]
	{
		0,
		5000,
		10000,
		20000,
		30000,
		50000,
		75000,
		100000,
		125000,
		1500000
	};

	private int[] jerseyPrices = new int[]
	{
		0,
		200,
		400,
		600,
		700,
		800,
		900,
		900,
		1000,
		1000
	};

	private int[] helmetPrices = new int[]
	{
		0,
		100,
		200,
		250,
		300,
		300,
		350,
		400,
		600,
		650
	};

	private int[] pantsPrices = new int[]
	{
		0,
		100,
		200,
		300,
		400,
		500,
		550,
		650,
		700,
		800
	};

	private int[] packPrices = new int[]
	{
		0,
		5000,
		10000,
		20000,
		30000,
		50000,
		75000,
		100000,
		125000,
		1500000
	};

	/// <summary>
	/// One price list per category, in the order of selections.
	/// </summary>
	public UpgradeController_BM.PricesDetals[] priceDetailsList = new UpgradeController_BM.PricesDetals[5];

	/// <summary>
	/// 1-based item shown by the next/previous buttons, kept within 1 to typeButtons.Length by
	/// CheckPNBtnsStatus.
	/// </summary>
	private int currentItem = 1;

	/// <summary>
	/// Stops a next or previous transition from starting while another is still in its one-second
	/// wait.
	/// </summary>
	private bool isReady = true;

	public Text _BiketounlockTxt;

	public Text _BiketounlockTxt2;

	/// <summary>
	/// Set in Start; UpgradePage_BikeMaster reaches this controller through it.
	/// </summary>
	public static UpgradeController_BM mee;

	public Scrollbar scroll;

	/// <summary>
	/// The item number last passed to chooseItem. Purchases read the price and lock flag at this
	/// value - 1.
	/// </summary>
	public int currentItemSelectedIndex;

	public GameObject coinshare_pop;

	/// <summary>
	/// Lock flags for the current category only, 1 for locked and 0 for unlocked, indexed by item -
	/// 1. The array is replaced whenever getLocksStatus runs and is also read by
	/// UpgradePage_BikeMaster.
	/// </summary>
	public static int[] itemsLocksStatus;

	public GameObject nxtBtn;

	public GameObject PrevBtn;

	public GameObject trans_particles;

	private void Awake()
	{
		this.AddPricesInfo();
	}

	private void Start()
	{
		UpgradeController_BM.mee = this;
		// Disables the tab for the starting category (Pack) and the button of the item shown so they
		// show as selected.
		this.buttons[this.currentCategoryIndex].interactable = false;
		this.typeButtons[this.currentItem - 1].interactable = false;
		// Half a second later, the scroll goes to 0 and the next/previous buttons are set for
		// currentItem.
		base.Invoke("SetScrolValToStart", 0.5f);
		Debug.Log(" length aa1 : " + PlayerPrefManager.getIntArrayVal(this.getCurrentCategoryKey(), 1, 10).Length);
		// Loads the flags for the starting Pack tab so the first selection finds them.
		this.getLocksStatus();
		MoveCamera.Gamestarted = false;
		MoveCamera.StartPrev = false;
	}

	private void OnEnable()
	{
		// A coroutine stops when its object is disabled, so a transition cut off mid-wait would
		// leave isReady false; re-enabling resets it.
		this.isReady = true;
		Debug.Log(" length aa2 : " + PlayerPrefManager.getIntArrayVal(this.getCurrentCategoryKey(), 1, 10).Length);
	}

	private void SetScrolValToStart()
	{
		this.scroll.value = 0f;
		this.CheckPNBtnsStatus();
	}

	public void SelectCategory(string name)
	{
		// A name not in selections still changes currentSelection but leaves currentCategoryIndex
		// at its old value.
		this.currentSelection = name;
		for (int i = 0; i < this.selections.Length; i++)
		{
			if (this.selections[i] == this.currentSelection)
			{
				this.currentCategoryIndex = i;
			}
			// Every tab is re-enabled here and only the chosen one is disabled afterwards, so
			// exactly one tab shows as selected.
			this.buttons[i].interactable = true;
		}
		UpgradePage_BikeMaster.instance.moveCamTo(this.currentCategoryIndex);
		this.buttons[this.currentCategoryIndex].interactable = false;
		Debug.Log("currentSelection-----" + this.currentSelection);
		// The stat panel appears for the bike and pack tabs, the only ones whose chooseItem branch
		// calls UpdateSpecs.
		if (this.currentSelection == this.selections[0] || this.currentSelection == this.selections[4])
		{
			this.bikeDetails.SetActive(true);
		}
		else
		{
			this.bikeDetails.SetActive(false);
		}
		this.scroll.value = 0f;
		this.resetTypeBtnsState();
		// Reloading swaps the static array to the new category's key, so later price and purchase
		// code reads that category's flags.
		this.getLocksStatus();
	}

	private void resetTypeBtnsState()
	{
		for (int i = 0; i < this.typeButtons.Length; i++)
		{
			this.typeButtons[i].interactable = true;
		}
	}

	/// <summary>
	/// item is the 1-based item number; typeButtons[item - 1] fails for 0.
	/// </summary>
	public void chooseItem(int item)
	{
		if (UpgradePage_BikeMaster.instance)
		{
			UpgradePage_BikeMaster.instance.SetBikesRotation();
		}
		this.currentItemSelectedIndex = item;
		// Each tab stores the pick in its own field of bikeUpgradeRef. The pack tab sets all four
		// to the same number, so pack 3 means bike, jersey, helmet and pants 3.
		if (this.currentSelection == this.selections[0])
		{
			this.bikeUpgradeRef.current_bikeMenu = item;
			this.UpdateSpecs(item, 1);
		}
		else if (this.currentSelection == this.selections[1])
		{
			this.bikeUpgradeRef.current_jacketMenu = item;
		}
		else if (this.currentSelection == this.selections[2])
		{
			this.bikeUpgradeRef.current_helmetMenu = item;
		}
		else if (this.currentSelection == this.selections[3])
		{
			this.bikeUpgradeRef.current_pantMenu = item;
		}
		else if (this.currentSelection == this.selections[4])
		{
			this.bikeUpgradeRef.current_bikeMenu = item;
			this.bikeUpgradeRef.current_helmetMenu = item;
			this.bikeUpgradeRef.current_jacketMenu = item;
			this.bikeUpgradeRef.current_pantMenu = item;
			this.UpdateSpecs(item, 2);
		}
		this.resetTypeBtnsState();
		// Only the chosen item's button is left disabled, to mark it as selected.
		this.typeButtons[item - 1].interactable = false;
		this.bikeUpgradeRef.UpdateBike();
		Debug.Log(" clicked on item" + item);
		// The shown state depends on itemsLocksStatus, so it must already hold the current
		// category's flags.
		this.checkLokStatsAndShowPrices(item);
	}

	public void checkLokStatsAndShowPrices(int index)
	{
		this.Bikewatch_btn.SetActive(false);
		// Item 1 is always free and playable; this branch returns before any flag is read.
		if (index == 1)
		{
			Debug.Log("aaa----b");
			this.Playbtns[0].SetActive(true);
			this.Playbtns[1].SetActive(true);
			this.Playbtns[2].SetActive(false);
			this.playButton.image.enabled = true;
			this.playButton.image.overrideSprite = this.plyButtonsSkins[0];
			this.itemPriceTxt2.text = string.Empty;
			this.coinImg.SetActive(false);
			this.UpdateOrgBikeVals();
			return;
		}
		// Once the stored video counter reaches 5, item 2 is unlocked in the in-memory flags only;
		// this method writes nothing to PlayerPrefs.
		if (index == 2 && PlayerPrefs.GetInt(PlayerPrefManager.bikeunlock_video, 0) >= 5)
		{
			UpgradeController_BM.itemsLocksStatus[index - 1] = 0;
		}
		if (UpgradeController_BM.itemsLocksStatus[index - 1] == 1)
		{
			// Item 2 is unlocked by watching videos instead of paying coins.
			if (index == 2)
			{
				this.Bikewatch_btn.SetActive(true);
				// Example: with 3 videos watched, videosLeft is "2", and every "5" in the template
				// text becomes "2".
				string videosLeft = (5 - PlayerPrefs.GetInt(PlayerPrefManager.bikeunlock_video, 0)).ToString();
				string template = this._BiketounlockTxt.text;
				Debug.Log(template + "  aaa-----" + videosLeft);
				string unlockText = template.Replace("5", videosLeft);
				Debug.Log(unlockText);
				this._BiketounlockTxt2.text = unlockText;
				this.Playbtns[0].SetActive(false);
				this.Playbtns[1].SetActive(false);
				this.Playbtns[2].SetActive(false);
				this.itemPriceTxt2.text = string.Empty;
				this.coinImg.SetActive(false);
				this.playButton.image.enabled = false;
				this.playButton.image.overrideSprite = this.plyButtonsSkins[0];
			}
			else
			{
				// Other locked items show the buy button and their price. For example, jersey tab
				// item 3 shows jerseyPrices[2], which is 400.
				this.Playbtns[0].SetActive(false);
				this.Playbtns[1].SetActive(false);
				this.Playbtns[2].SetActive(true);
				this.playButton.image.overrideSprite = this.plyButtonsSkins[1];
				this.playButton.image.enabled = false;
				this.itemPriceTxt2.text = this.priceDetailsList[this.currentCategoryIndex].price[index - 1].ToString();
				this.coinImg.SetActive(true);
			}
		}
		else
		{
			Debug.Log("aaa----");
			this.Playbtns[0].SetActive(true);
			this.Playbtns[1].SetActive(true);
			this.Playbtns[2].SetActive(false);
			this.playButton.image.enabled = true;
			this.playButton.image.overrideSprite = this.plyButtonsSkins[0];
			this.itemPriceTxt2.text = string.Empty;
			this.coinImg.SetActive(false);
			// Unlocked items commit the menu choice as the one used in play.
			this.UpdateOrgBikeVals();
		}
	}

	private void UpdateOrgBikeVals()
	{
		Debug.Log("  currentCategoryIndex in UpdateOrg BikeVals" + this.currentCategoryIndex);
		// Copies only the current tab's fields from the menu selection into BikeUpgrade; the pack
		// tab copies all four.
		if (this.currentCategoryIndex == 0)
		{
			BikeUpgrade.current_bike = this.bikeUpgradeRef.current_bikeMenu;
		}
		else if (this.currentCategoryIndex == 1)
		{
			BikeUpgrade.current_jacket = this.bikeUpgradeRef.current_jacketMenu;
		}
		else if (this.currentCategoryIndex == 2)
		{
			BikeUpgrade.current_helmet = this.bikeUpgradeRef.current_helmetMenu;
		}
		else if (this.currentCategoryIndex == 3)
		{
			BikeUpgrade.current_pant = this.bikeUpgradeRef.current_pantMenu;
		}
		else if (this.currentCategoryIndex == 4)
		{
			BikeUpgrade.current_bike = this.bikeUpgradeRef.current_bikeMenu;
			BikeUpgrade.current_jacket = this.bikeUpgradeRef.current_jacketMenu;
			BikeUpgrade.current_helmet = this.bikeUpgradeRef.current_helmetMenu;
			BikeUpgrade.current_pant = this.bikeUpgradeRef.current_pantMenu;
		}
		// PlayerBikeNo is zero-based, so bike 3 becomes 2, while helmet and jacket numbers are
		// copied unchanged.
		StaticVariables_m.PlayerBikeNo = BikeUpgrade.current_bike - 1;
		StaticVariables_m.HelmatNo = BikeUpgrade.current_helmet;
		StaticVariables_m.JacketNo = BikeUpgrade.current_jacket;
	}

	public bool isItemLocked()
	{
		bool result = true;
		// Item numbers 0 and 1, and any item whose flag is cleared, count as unlocked.
		if (this.currentItemSelectedIndex == 0 || this.currentItemSelectedIndex == 1 || UpgradeController_BM.itemsLocksStatus[this.currentItemSelectedIndex - 1] == 0)
		{
			result = false;
		}
		else
		{
			Debug.Log(string.Concat(new object[]
			{
				this.currentItemSelectedIndex,
				" : in lock ",
				this.priceDetailsList[this.currentCategoryIndex].price[this.currentItemSelectedIndex - 1]
			}));
			// A locked item the player can afford is bought at once and reported unlocked; with
			// price 5000 and 6000 coins, BuyItemYes runs. Otherwise the store page opens.
			if (this.priceDetailsList[this.currentCategoryIndex].price[this.currentItemSelectedIndex - 1] <= StoreManager.totalCoins)
			{
				this.BuyItemYes();
				result = false;
			}
			else
			{
				// Returning true tells UpgradePage_BikeMaster.GotoLevel not to load the level.
				result = true;
				Debug.Log(" No sufficientCoins show Store");
				this.storePageRef.gameObject.SetActive(true);
			}
		}
		return result;
	}

	private void showBuyAlert()
	{
	}

	public void BuyItemYes()
	{
		// Charges the current tab's price for the selected item, clears its flag, saves the whole
		// array under the tab's key, then refreshes the buttons so the play button appears.
		StoreManager.DeductCoins(this.priceDetailsList[this.currentCategoryIndex].price[this.currentItemSelectedIndex - 1]);
		UpgradeController_BM.itemsLocksStatus[this.currentItemSelectedIndex - 1] = 0;
		PlayerPrefManager.setIntArrayVal(this.getCurrentCategoryKey(), UpgradeController_BM.itemsLocksStatus);
		Debug.Log("  aft Val" + UpgradeController_BM.itemsLocksStatus[this.currentItemSelectedIndex - 1]);
		this.checkLokStatsAndShowPrices(this.currentItemSelectedIndex);
		Debug.Log(PlayerPrefManager.getIntArrayVal(PlayerPrefManager.bikesUnlocked, 0, 0) + "  bikes data  " + PlayerPrefs.GetInt(PlayerPrefManager.bikesUnlocked));
	}

	public void unlockAll_bikeyes()
	{
		// Clears flags 0 through 8 of the current tab, saving the array on each pass. It refreshes
		// the display for items 1 to 9 in turn, so the shown state ends on item 9.
		for (int i = 1; i < 10; i++)
		{
			UpgradeController_BM.itemsLocksStatus[i - 1] = 0;
			PlayerPrefManager.setIntArrayVal(this.getCurrentCategoryKey(), UpgradeController_BM.itemsLocksStatus);
			this.checkLokStatsAndShowPrices(i);
		}
	}

	public void buy2ndBike()
	{
		// Flag 1 belongs to item 2. After it is cleared and saved, the share popup opens one
		// second later.
		UpgradeController_BM.itemsLocksStatus[1] = 0;
		PlayerPrefManager.setIntArrayVal(this.getCurrentCategoryKey(), UpgradeController_BM.itemsLocksStatus);
		Debug.Log("  aft Val" + UpgradeController_BM.itemsLocksStatus[1]);
		this.checkLokStatsAndShowPrices(2);
		base.Invoke("openSharepop", 1f);
	}

	private void openSharepop()
	{
		this.coinshare_pop.SetActive(true);
	}

	public void CloseSharepop()
	{
		this.coinshare_pop.SetActive(false);
	}

	public void ShareandgetCoins()
	{
		if (AdsManagerOld.mee)
		{
			AdsManagerOld.mee.ShareFBMatch3(4, string.Empty);
		}
	}

	public void BuyItemNo()
	{
	}

	private void getLocksStatus()
	{
		// Replaces the static array with the one stored under the current tab's key, so this must
		// run after currentCategoryIndex changes.
		UpgradeController_BM.itemsLocksStatus = PlayerPrefManager.getIntArrayVal(this.getCurrentCategoryKey(), 1, 10);
		Debug.Log(" length aa: " + UpgradeController_BM.itemsLocksStatus.Length);
	}

	private string getCurrentCategoryKey()
	{
		string result = string.Empty;
		// Key order follows selections: bikes, shirts for the jersey tab, helmets, pants, then
		// packs.
		if (this.currentCategoryIndex == 0)
		{
			result = PlayerPrefManager.bikesUnlocked;
		}
		else if (this.currentCategoryIndex == 1)
		{
			result = PlayerPrefManager.shirtsUnlocked;
		}
		else if (this.currentCategoryIndex == 2)
		{
			result = PlayerPrefManager.helmetsUnlocked;
		}
		else if (this.currentCategoryIndex == 3)
		{
			result = PlayerPrefManager.pantsUnlocked;
		}
		else if (this.currentCategoryIndex == 4)
		{
			result = PlayerPrefManager.totalPacksUnlocked;
		}
		return result;
	}

	/// <summary>
	/// type 1 uses bike names, anything else uses pack names; both are read at item - 1.
	/// </summary>
	private void UpdateSpecs(int item, int type)
	{
		// Example: item 2 reads values[2] = 1, values2[2] = 2 and values3[2] = 4, so the three
		// images get specsSkins 1, 2 and 4.
		this.specsArray[0].overrideSprite = this.specsSkins[this.values[item]];
		this.specsArray[1].overrideSprite = this.specsSkins[this.values2[item]];
		this.specsArray[2].overrideSprite = this.specsSkins[this.values3[item]];
		if (type == 1)
		{
			this._NameTxt.text = this.bikeNames[item - 1];
		}
		else
		{
			this._NameTxt.text = this.packNames[item - 1];
		}
	}

	private void AddPricesInfo()
	{
		int num = 0;
		// Each category gets a fresh ten-slot array filled from its price list in selections
		// order. Each source list holds ten prices, so every slot is written.
		this.priceDetailsList[num].price = new int[10];
		for (int i = 0; i < this.bikePrices.Length; i++)
		{
			this.priceDetailsList[num].price[i] = this.bikePrices[i];
		}
		num++;
		this.priceDetailsList[num].price = new int[10];
		for (int j = 0; j < this.jerseyPrices.Length; j++)
		{
			this.priceDetailsList[num].price[j] = this.jerseyPrices[j];
		}
		num++;
		this.priceDetailsList[num].price = new int[10];
		for (int k = 0; k < this.helmetPrices.Length; k++)
		{
			this.priceDetailsList[num].price[k] = this.helmetPrices[k];
		}
		num++;
		this.priceDetailsList[3].price = new int[10];
		for (int l = 0; l < this.pantsPrices.Length; l++)
		{
			this.priceDetailsList[3].price[l] = this.pantsPrices[l];
		}
		num++;
		this.priceDetailsList[4].price = new int[10];
		for (int m = 0; m < this.packPrices.Length; m++)
		{
			this.priceDetailsList[4].price[m] = this.packPrices[m];
		}
	}

	public void NextItem()
	{
		base.StartCoroutine(this._NextItem());
	}

	public void PrevItem()
	{
		base.StartCoroutine(this._PrevItem());
	}

	public void CheckBikeStatus_video()
	{
		Debug.Log("update texts " + this.currentItem);
		// Re-running chooseItem for the shown item picks up a changed video counter, so the unlock
		// text or play button updates. The stat panel and play button then slide in from 600 units
		// away.
		this.chooseItem(this.currentItem);
		this.CheckPNBtnsStatus();
		iTween.MoveFrom(this.specsArray[0].transform.parent.gameObject, iTween.Hash(new object[]
		{
			"x",
			-600,
			"time",
			0.5f,
			"easetype",
			iTween.EaseType.easeOutExpo
		}));
		iTween.MoveFrom(this.playButton.gameObject, iTween.Hash(new object[]
		{
			"y",
			-600,
			"time",
			0.5f,
			"easetype",
			iTween.EaseType.easeOutExpo
		}));
	}

	private IEnumerator _NextItem()
	{
		if (!this.isReady)
		{
			yield break;
		}
		// The old bike is hidden before currentItem moves. CheckPNBtnsStatus then clamps the
		// number and hides the next button at the last item.
		this.AllBikes[this.currentItem].SetActive(false);
		this.currentItem++;
		this.isReady = false;
		this.trans_particles.GetComponent<ParticleEmitter>().Emit();
		this.trans_particles.SetActive(true);
		this.nxtBtn.GetComponent<Button>().interactable = false;
		this.AllBikes[this.currentItem].SetActive(true);
		if (SoundManager.obj)
		{
			SoundManager.obj.PlaySource1Clip(2, 0f);
		}
		this.chooseItem(this.currentItem);
		this.CheckPNBtnsStatus();
		iTween.MoveFrom(this.specsArray[0].transform.parent.gameObject, iTween.Hash(new object[]
		{
			"x",
			-600,
			"time",
			0.5f,
			"easetype",
			iTween.EaseType.easeOutExpo
		}));
		iTween.MoveFrom(this.playButton.gameObject, iTween.Hash(new object[]
		{
			"y",
			-600,
			"time",
			0.5f,
			"easetype",
			iTween.EaseType.easeOutExpo
		}));
		// After one second, the transition is over and the next button, disabled above, accepts
		// taps again.
		yield return new WaitForSeconds(1f);
		this.isReady = true;
		this.nxtBtn.GetComponent<Button>().interactable = true;
		this.trans_particles.SetActive(false);
		yield break;
	}

	private IEnumerator _PrevItem()
	{
		if (!this.isReady)
		{
			yield break;
		}
		// Mirrors _NextItem but steps down; CheckPNBtnsStatus hides the previous button at item 1.
		this.AllBikes[this.currentItem].SetActive(false);
		this.currentItem--;
		this.isReady = false;
		this.PrevBtn.GetComponent<Button>().interactable = false;
		this.AllBikes[this.currentItem].SetActive(true);
		this.trans_particles.GetComponent<ParticleEmitter>().Emit();
		this.trans_particles.SetActive(true);
		if (SoundManager.obj)
		{
			SoundManager.obj.PlaySource1Clip(2, 0f);
		}
		this.chooseItem(this.currentItem);
		this.CheckPNBtnsStatus();
		iTween.MoveFrom(this.specsArray[0].transform.parent.gameObject, iTween.Hash(new object[]
		{
			"x",
			-600,
			"time",
			0.5f,
			"easetype",
			iTween.EaseType.easeOutExpo
		}));
		iTween.MoveFrom(this.playButton.gameObject, iTween.Hash(new object[]
		{
			"y",
			-600,
			"time",
			0.5f,
			"easetype",
			iTween.EaseType.easeOutExpo
		}));
		yield return new WaitForSeconds(1f);
		this.isReady = true;
		this.PrevBtn.GetComponent<Button>().interactable = true;
		this.trans_particles.SetActive(false);
		yield break;
	}

	/// <summary>
	/// Clamps currentItem to 1 through typeButtons.Length and shows only that bike. The next button
	/// hides at Length, the clamp limit.
	/// </summary>
	public void CheckPNBtnsStatus()
	{
		// Entry 0 is hidden every time, so entries 1 to typeButtons.Length are the selectable
		// bikes.
		this.AllBikes[0].SetActive(false);
		this.currentItem = Mathf.Clamp(this.currentItem, 1, this.typeButtons.Length);
		this.AllBikes[this.currentItem].SetActive(true);
		this.nxtBtn.SetActive(true);
		this.PrevBtn.SetActive(true);
		if (this.currentItem >= this.typeButtons.Length)
		{
			this.nxtBtn.SetActive(false);
		}
		if (this.currentItem <= 1)
		{
			this.PrevBtn.SetActive(false);
		}
	}

	[Serializable]
	public class TypeSkins
	{
		public Sprite[] skins;
	}

	[Serializable]
	public class PricesDetals
	{
		/// <summary>
		/// Coin prices for one category, indexed by item - 1.
		/// </summary>
		public int[] price;
	}
}
