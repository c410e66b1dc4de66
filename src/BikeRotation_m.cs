using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The turntable of the bike page: shows the bike StaticVariables_m.PlayerBikeNo, turns it
/// slowly, and shows whether it is owned (race) or still for sale (price and buy). Ownership is
/// one character per bike in StaticVariables_m.UnlockedBikeStatus.
/// </summary>
public class BikeRotation_m : MonoBehaviour {

	public static BikeRotation_m Instance;
	// One model per bike, index = PlayerBikeNo.
	public GameObject[] Bikes;
	// The first four bike prices of the _BM garage (UpgradeController_BM.bikePrices).
	public int[] BikePrices = new int[]{0,5000,10000,20000};
	// Shown for a bike that is for sale (buy button, price) or owned (race button).
	public GameObject _LockedItems;
	public GameObject _UnlockedItems;
	public Text _PriceText;
	public float RotationSpeed = 20f;
	// True while the camera shows a close-up of the bike: the turntable holds still.
	public bool mbHit;
	Quaternion mStartRotation;
	// Last owned bike shown; a bike left for sale on this page never races. The _BM garage's
	// choice (BikeUpgrade.current_bike, one-based) is owned there and races.
	int mLastOwnedBike;

	void Awake()
	{
		Instance = this;
		mStartRotation = transform.rotation;
		// Only the first bike is owned at first.
		if (!PlayerPrefs.HasKey(StaticVariables_m.UnlockedBikeStatus))
		{
			PlayerPrefs.SetString(StaticVariables_m.UnlockedBikeStatus, "1000");
		}
		mLastOwnedBike = StaticVariables_m.PlayerBikeNo;
	}

	void Start()
	{
		SetBikeVisible();
	}

	void Update()
	{
		if (!mbHit)
		{
			transform.Rotate(0, RotationSpeed * Time.deltaTime, 0);
		}
	}

	void OnDisable()
	{
		if (!IsUnlocked(StaticVariables_m.PlayerBikeNo) && StaticVariables_m.PlayerBikeNo != BikeUpgrade.current_bike - 1)
		{
			StaticVariables_m.PlayerBikeNo = mLastOwnedBike;
		}
	}

	public void NextBike()
	{
		StaticVariables_m.PlayerBikeNo = (StaticVariables_m.PlayerBikeNo + 1) % Bikes.Length;
		SetBikeVisible();
	}

	public void PreviousBike()
	{
		StaticVariables_m.PlayerBikeNo = (StaticVariables_m.PlayerBikeNo + Bikes.Length - 1) % Bikes.Length;
		SetBikeVisible();
	}

	/// <summary>
	/// Turns the bike back to its start rotation, so a close-up shows the side it was made for.
	/// </summary>
	public void StopBikeRotation()
	{
		transform.rotation = mStartRotation;
	}

	bool IsUnlocked(int bikeNo)
	{
		string status = PlayerPrefs.GetString(StaticVariables_m.UnlockedBikeStatus);
		return bikeNo < status.Length && status[bikeNo] == '1';
	}

	/// <summary>
	/// Shows only the current bike and its owned or for-sale state.
	/// </summary>
	public void SetBikeVisible()
	{
		int bikeNo = StaticVariables_m.PlayerBikeNo;
		for (int i = 0; i < Bikes.Length; i++)
		{
			Bikes[i].SetActive(i == bikeNo);
		}
		bool unlocked = IsUnlocked(bikeNo);
		if (unlocked)
		{
			mLastOwnedBike = bikeNo;
		}
		_LockedItems.SetActive(!unlocked);
		_UnlockedItems.SetActive(unlocked);
		_PriceText.text = BikePrices[bikeNo].ToString();
		// Seeds and shows the number of videos that unlock this bike.
		if (WatchVideoUnlockBikes.staticScript)
		{
			WatchVideoUnlockBikes.staticScript.BikeShown(bikeNo);
		}
	}

	/// <summary>
	/// Buys the current bike for its price, or opens the store when the coins are short.
	/// </summary>
	public void PurchaseBike()
	{
		int bikeNo = StaticVariables_m.PlayerBikeNo;
		if (IsUnlocked(bikeNo))
			return;
		if (StoreManager.GetCoins() < BikePrices[bikeNo])
		{
			if (UI_mananger_m.Instance)
				UI_mananger_m.Instance.ButtonClick("Store");
			return;
		}
		StoreManager.DeductCoins(BikePrices[bikeNo]);
		char[] status = PlayerPrefs.GetString(StaticVariables_m.UnlockedBikeStatus).ToCharArray();
		status[bikeNo] = '1';
		PlayerPrefs.SetString(StaticVariables_m.UnlockedBikeStatus, new string(status));
		if (CoinsStatus.mee)
		{
			CoinsStatus.mee.updateCoins();
		}
		UnlockAllbikes();
	}

	/// <summary>
	/// Refreshes the page after bikes were unlocked (a purchase, or the unlock-all product).
	/// </summary>
	public void UnlockAllbikes()
	{
		SetBikeVisible();
		if (UI_mananger_m.Instance)
		{
			UI_mananger_m.Instance.CheckUnlockCondition();
		}
		if (AchievementHandler.staticScript)
		{
			AchievementHandler.staticScript.UnlockAllBikes();
		}
	}
}
