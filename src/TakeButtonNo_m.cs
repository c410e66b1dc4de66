/*
 * Runs the helmet and jacket shop panel. Ownership of each outfit is kept in PlayerPrefs as a
 * string with one '0' or '1' character per slot, and the equipped numbers live in
 * StaticVariables_m. ButtonClick reads slot clicks and buy clicks, moves the Selected markers
 * under CharacterSelectionScript_m's slot objects, charges coins through PlayerPrefManager and
 * then equips. Equipping and enabling both end in SetValuesOfHelmetBasedOnPurchase, which redraws
 * every slot from the stored strings. Awake must seed the strings before any of this reads them.
 */
using UnityEngine;
using UnityEngine.UI;

public class TakeButtonNo_m : MonoBehaviour {
    /// <summary>
    /// 1-based slot numbers of the last clicked helmet and jacket. They stay 0 until a slot button
    /// is clicked, and the buy branches price and mark whichever slot they hold.
    /// </summary>
    int helSelected = 0;
    int jacSelected = 0;
    /// <summary>
    /// Helmet prices by slot, set in the Inspector. A picked slot outside 1 to 4 is priced at 0 in
    /// ButtonClick.
    /// </summary>
    public int i_Helmat1_Cost;
    public int i_Helmat2_Cost;
    public int i_Helmat3_Cost;
    public int i_Helmat4_Cost;

    public int i_Jacket1_Cost;
    public int i_Jacket2_Cost;
    public int i_Jacket3_Cost;
    public int i_Jacket4_Cost;
    public GameObject buy_Jac, buy_Hel, Selected_Jac, Selected_Hal;

    /// <summary>
    /// Seeds each ownership string only on the first run, with slot 1 owned and slots 2 to 4 not.
    /// Later runs keep what was bought.
    /// </summary>
    void Awake() {
        if (!(PlayerPrefs.HasKey("Bike_Jacket"))) {
            PlayerPrefs.SetString("Bike_Jacket", "1000");
        }
        if (!(PlayerPrefs.HasKey("Bike_Helmat"))) {
            PlayerPrefs.SetString("Bike_Helmat", "1000");
        }
    }

    void OnEnable() {
        SetValuesOfHelmetBasedOnPurchase();

        // The _BM garage's outfits (1 to 10) go past these four slots; they have no marker here.
        if (StaticVariables_m.HelmatNo <= CharacterSelectionScript_m.Instance.ArrayHelmatPosition.Length) {
            // Equipped numbers are 1-based, so slot n sits at array index n - 1. Zeroing the
            // anchored position centres the marker on its new parent.
            Selected_Hal.transform.parent = CharacterSelectionScript_m.Instance.ArrayHelmatPosition[StaticVariables_m.HelmatNo - 1].transform;
            Selected_Hal.GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
        }

        if (StaticVariables_m.JacketNo <= CharacterSelectionScript_m.Instance.ArrayJacketPOsition.Length) {
            Selected_Jac.transform.parent = CharacterSelectionScript_m.Instance.ArrayJacketPOsition[StaticVariables_m.JacketNo - 1].transform;
            Selected_Jac.GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;
        }
    }

    public void ButtonClick(string btnName) {
        // Names are lowercased first, so "Helmet_3" and "helmet_3" are handled alike.
        btnName = btnName.ToLower();

        // A slot click is expected as name_number. For example, "helmet_3" gives btnName "helmet"
        // and helSelected 3. Any non-buy name without "helmet" counts as a jacket click. Buy names
        // keep the last picks.
        if (!btnName.Contains("buy")) {
            string[] arr = btnName.Split('_');
            btnName = arr[0];
            if (btnName.Contains("helmet")) {
                helSelected = int.Parse(arr[1]);
            } else {
                jacSelected = int.Parse(arr[1]);
            }
        }

        Debug.Log("Btn name :" + btnName);

        string bik_Hel_Values = PlayerPrefs.GetString("Bike_Helmat");
        string bik_Jac_Values = PlayerPrefs.GetString("Bike_Jacket");
        int spend_Coins = 0;

        //Buy Or equip Helmat

        if (btnName == "helmet" && (StaticVariables_m.HelmatNo != helSelected || buy_Hel.activeSelf)) {
            // Runs only when the pick differs from the equipped item or a buy prompt is open, so
            // clicking the equipped slot again does nothing. An owned pick is equipped at once;
            // otherwise the buy button waits for a buyhel click.
            Selected_Hal.transform.parent = CharacterSelectionScript_m.Instance.ArrayHelmatPosition[helSelected - 1].transform;
            Selected_Hal.GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;

            if (bik_Hel_Values.Substring(helSelected - 1, 1) == "1") {
                OnEqipHelmat();
            } else {
                buy_Hel.SetActive(true);
            }
        }

        //Buy Or equip Jacket

        if (btnName == "jacket" && (StaticVariables_m.JacketNo != jacSelected || buy_Jac.activeSelf)) {
            Selected_Jac.transform.parent = CharacterSelectionScript_m.Instance.ArrayJacketPOsition[jacSelected - 1].transform;
            Selected_Jac.GetComponent<RectTransform>().anchoredPosition3D = Vector3.zero;

            if (bik_Jac_Values.Substring(jacSelected - 1, 1) == "1") {
                OnEqipJacket();
            } else {
                buy_Jac.SetActive(true);
            }
        }

        if (btnName == "buyhel") {
            // Cost comes from the last picked helmet slot; a number outside 1 to 4 leaves it at 0.
            if (helSelected == 1)
                spend_Coins = i_Helmat1_Cost;
            else if (helSelected == 2)
                spend_Coins = i_Helmat2_Cost;
            else if (helSelected == 3)
                spend_Coins = i_Helmat3_Cost;
            else if (helSelected == 4)
                spend_Coins = i_Helmat4_Cost;

            // Coins are read with a default of 1 when none are stored. With enough coins, the
            // slot's character becomes '1': "1000" with slot 3 bought becomes "1010". The cost is
            // then taken off and the helmet is equipped.
            if (spend_Coins <= PlayerPrefManager.getIntVal(PlayerPrefManager.totalCoinsHave, 1)) {
                string my_hel_values = PlayerPrefs.GetString("Bike_Helmat");
                char[] helValArr = my_hel_values.ToCharArray();
                helValArr[helSelected - 1] = '1';
                my_hel_values = "";
                foreach (char cch in helValArr) {
                    my_hel_values = my_hel_values + cch;
                }
                PlayerPrefs.SetString("Bike_Helmat", my_hel_values);

                PlayerPrefManager.setIntVal(PlayerPrefManager.totalCoinsHave, PlayerPrefManager.getIntVal(PlayerPrefManager.totalCoinsHave, 1) - spend_Coins);
                CoinsStatus.mee.updateCoins();

                OnEqipHelmat();

                // The achievement call is skipped when no handler instance exists.
                if (AchievementHandler.staticScript) {
                    AchievementHandler.staticScript.UpgradeAttire();
                }
            } else {
                // With too few coins the player is sent to the store and nothing is bought.
                OpenStore();
            }
        } else if (btnName == "buyjac") {
            // Same pricing and purchase flow as for helmets, keyed on the last picked jacket.
            if (jacSelected == 1)
                spend_Coins = i_Jacket1_Cost;
            else if (jacSelected == 2)
                spend_Coins = i_Jacket2_Cost;
            else if (jacSelected == 3)
                spend_Coins = i_Jacket3_Cost;
            else if (jacSelected == 4)
                spend_Coins = i_Jacket4_Cost;
            Debug.Log("JAck Selected: " + jacSelected + "  :: " + spend_Coins + " :: " + PlayerPrefManager.getIntVal(PlayerPrefManager.totalCoinsHave, 1));

            if (spend_Coins <= PlayerPrefManager.getIntVal(PlayerPrefManager.totalCoinsHave, 1)) {
                string my_jac_values = PlayerPrefs.GetString("Bike_Jacket");
                char[] jacValArr = my_jac_values.ToCharArray();
                jacValArr[jacSelected - 1] = '1';
                my_jac_values = "";
                foreach (char cch in jacValArr) {
                    my_jac_values = my_jac_values + cch;
                }
                PlayerPrefManager.setIntVal(PlayerPrefManager.totalCoinsHave, PlayerPrefManager.getIntVal(PlayerPrefManager.totalCoinsHave, 1) - spend_Coins);
                PlayerPrefs.SetString("Bike_Jacket", my_jac_values);
                CoinsStatus.mee.updateCoins();

                OnEqipJacket();

                if (AchievementHandler.staticScript) {
                    AchievementHandler.staticScript.UpgradeAttire();
                }
            } else {
                Debug.Log("Open Store ::");
                OpenStore();
            }
        }
        // Refreshes the coin display on every click, including plain slot clicks.
        CoinsStatus.mee.updateCoins();
    }

    public void OpenStore() {
        // Switches the UI manager to its store screen by passing it the button name "Store".
        UI_mananger_m.Instance.ButtonClick("Store");
    }
    /// <summary>
    /// Makes the picked helmet the equipped one and redraws every slot. It does not check
    /// ownership, so callers must do that first.
    /// </summary>
    void OnEqipHelmat() {
        StaticVariables_m.HelmatNo = helSelected;
        buy_Hel.SetActive(false);
        SetValuesOfHelmetBasedOnPurchase();
    }
    void OnEqipJacket() {
        StaticVariables_m.JacketNo = jacSelected;
        // The jacket number is also copied to BikeUpgrade.current_pant.
        BikeUpgrade.current_pant = jacSelected;
        buy_Jac.SetActive(false);
        SetValuesOfHelmetBasedOnPurchase();
    }

    /// <summary>
    /// Redraws both the helmet and the jacket slots, whatever the name says. Character i of each
    /// string gives the state of slot i + 1. Each string therefore needs at least as many
    /// characters as there are slots, or Substring throws. Child 1 holds the Equip label and child
    /// 2 is shown for unowned slots.
    /// </summary>
    void SetValuesOfHelmetBasedOnPurchase() {
        string helPurVal = PlayerPrefs.GetString("Bike_Helmat");
        string jacPurVal = PlayerPrefs.GetString("Bike_Jacket");

        for (int i = 0; i < CharacterSelectionScript_m.Instance.ArrayHelmatPosition.Length; i++) {
            GameObject helmetSlot = CharacterSelectionScript_m.Instance.ArrayHelmatPosition[i];
            if (helPurVal.Substring(i, 1) == "1") {
                helmetSlot.transform.GetChild(1).gameObject.SetActive(true);
                helmetSlot.transform.GetChild(2).gameObject.SetActive(false);
                // Only the slot that matches the equipped number reads "Equipped", and it also has
                // the character put that helmet on.
                if (StaticVariables_m.HelmatNo == (i + 1)) {
                    helmetSlot.transform.GetChild(1).gameObject.GetComponent<Text>().text = "Equipped";
                    CharacterSelectionScript_m.Instance.ChangeHelmat();
                } else {
                    helmetSlot.transform.GetChild(1).gameObject.GetComponent<Text>().text = "Equip";
                }
            } else {
                helmetSlot.transform.GetChild(1).gameObject.SetActive(false);
                helmetSlot.transform.GetChild(2).gameObject.SetActive(true);
            }
        }


        // Jacket slots follow the same rules as the helmets above.
        for (int i = 0; i < CharacterSelectionScript_m.Instance.ArrayJacketPOsition.Length; i++) {
            GameObject jacketSlot = CharacterSelectionScript_m.Instance.ArrayJacketPOsition[i];
            if (jacPurVal.Substring(i, 1) == "1") {
                jacketSlot.transform.GetChild(1).gameObject.SetActive(true);
                jacketSlot.transform.GetChild(2).gameObject.SetActive(false);
                if (StaticVariables_m.JacketNo == (i + 1)) {
                    jacketSlot.transform.GetChild(1).gameObject.GetComponent<Text>().text = "Equipped";
                    CharacterSelectionScript_m.Instance.ChangeJacket();
                } else {
                    jacketSlot.transform.GetChild(1).gameObject.GetComponent<Text>().text = "Equip";
                }
            } else {
                jacketSlot.transform.GetChild(1).gameObject.SetActive(false);
                jacketSlot.transform.GetChild(2).gameObject.SetActive(true);
            }
        }
    }
}
