/*
 * Unlocks numbered achievements 0 to 9 through PlayGameServicesHandler.Instance, some only after
 * checking level progress or saved prefs. A static reference points at the first enabled instance
 * and is cleared when that instance disables.
 */
using UnityEngine;

/// <summary>
/// Achievement-  checklist
/// </summary>
public class AchievementHandler: MonoBehaviour
{
    #region Static
    public static AchievementHandler staticScript;
    void OnEnable()
    {
        // Only the first enabled instance registers; later ones do not replace it.
        if (staticScript == null)
        {
            staticScript = this;
        }
    }
    void OnDisable()
    {
        // Only the registered instance clears the reference, so disabling another copy leaves it
        // in place.
        if (staticScript == this)
        {
            staticScript = null;
        }
    }
    #endregion
    void Start()
    {
    }
    public void CompleteSecondLevel()
    {
        // Compares CurrentLevelNo plus one, so this fires when CurrentLevelNo is 1.
        if (StaticVariables_m.CurrentLevelNo + 1 == 2)
        {
            Debug.Log("ACHIEVEMENT CompleteSecondLevel");
            PlayGameServicesHandler.Instance.UnlockAchievement(0);
        }
    }
    public void CompleteBonus()
    {
        if (StaticVariables_m.CurrentLevelNo + 1 == 5)
        {
            Debug.Log("ACHIEVEMENT CompleteBonus");
            PlayGameServicesHandler.Instance.UnlockAchievement(1);
        }
    }
    public void UnlockAllBikes()
    {
        // Achievement 2 needs the stored unlock string to equal "1111" exactly.
        if (PlayerPrefs.GetString(StaticVariables_m.UnlockedBikeStatus) == "1111")
        {
            Debug.Log("ACHIEVEMENT UnlockAllBikes");
            PlayGameServicesHandler.Instance.UnlockAchievement(2);
        }
    }
    public void CompleteGame()
    {
        // Achievement 3 unlocks when the saved last played level is 15 or more.
        if (PlayerPrefs.GetInt(StaticVariables_m.LastPlayedLevel) >= 15)
        {
            Debug.Log("ACHIEVEMENT UnlockAllBikes");
            PlayGameServicesHandler.Instance.UnlockAchievement(3);
        }
    }
    public void CompleteAllBonus()
    {
        // Same test as CompleteTenLevels (CurrentLevelNo 9), but unlocks achievement 4 instead of
        // 6.
        if (StaticVariables_m.CurrentLevelNo + 1 == 10)
        {
            Debug.Log("ACHIEVEMENT CompleteAllBonus");
            PlayGameServicesHandler.Instance.UnlockAchievement(4);
        }
    }
    /// <summary>
    /// Upgrades and the multiplayer modes unlock at once, with no check.
    /// </summary>
    public void UpgradeAttire()
    {
        Debug.Log("ACHIEVEMENT UpgradeAttire");
        PlayGameServicesHandler.Instance.UnlockAchievement(5);
    }
    public void CompleteTenLevels()
    {
        if (StaticVariables_m.CurrentLevelNo + 1 == 10)
        {
            Debug.Log("ACHIEVEMENT CompleteTenLevels");
            PlayGameServicesHandler.Instance.UnlockAchievement(6);
        }
    }
    public void MultiplayerEasyMode()
    {
        Debug.Log("ACHIEVEMENT MultiplayerEasyMode");
        PlayGameServicesHandler.Instance.UnlockAchievement(7);
    }
    public void MultiplayerMediumMode()
    {
        Debug.Log("ACHIEVEMENT MultiplayerMediumMode");
        PlayGameServicesHandler.Instance.UnlockAchievement(8);
    }
    public void MultiplayerHardMode()
    {
        Debug.Log("ACHIEVEMENT MultiplayerHardMode");
        PlayGameServicesHandler.Instance.UnlockAchievement(9);
    }
}
