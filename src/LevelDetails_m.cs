/*
 * Drives one level-select button. On wake it works out its one-based level number and locks or
 * unlocks itself from the saved unlock count. On click it plays a bounce, stores the zero-based
 * level as both current and last played, and moves the profile marker to it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class LevelDetails_m : MonoBehaviour, IPointerClickHandler
{
    public int miLevelNo;
    public Transform _imLockImage;
    int UnlockedLevels;
    int SelectedLevel = 1;

    public Text LevelNotxt;

    void Awake()
    {
        // Expects the lock icon to be the button's second child; a button with fewer children
        // throws here.
        _imLockImage = gameObject.transform.GetChild(1);
        if (miLevelNo == 0)
        {
            // Takes the number Unity puts in duplicate names, e.g. "Level (3)" splits to ["Level
            // ", "3", ""], giving SelectedLevel 4; a name without parentheses throws.
            string[] nameParts = gameObject.name.Split('(', ')');
            SelectedLevel = int.Parse(nameParts[1]) + 1;
            LevelNotxt.text = SelectedLevel.ToString();
        }
        EnableUnLockedLevels();
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        iTween.ScaleTo(gameObject, iTween.Hash("y", 1.2f, "x", 1.2f, "time", .25f, "delay", 0.0f, "easetype", iTween.EaseType.easeOutExpo));
        iTween.ScaleTo(gameObject, iTween.Hash("y", 1.0f, "x", 1.0f, "time", .25f, "delay", 0.25f, "easetype", iTween.EaseType.easeOutBounce));

        StaticVariables_m.CurrentLevelNo = SelectedLevel - 1;
        Debug.Log("OnPointerClick :" + StaticVariables_m.CurrentLevelNo);
        PlayerPrefs.SetInt(StaticVariables_m.LastPlayedLevel, StaticVariables_m.CurrentLevelNo);
        LevelSelectionManager_m.Instance.setPositionOfLevelProfilePic(SelectedLevel, false);
    }

    public void EnableUnLockedLevels()
    {
        // With no saved value the default of 1 lets only level 1 pass the check below.
        UnlockedLevels = PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked, 1);

        if (SelectedLevel <= UnlockedLevels)
        {
            gameObject.GetComponent<Button>().interactable = true;
            _imLockImage.gameObject.SetActive(false);
        }
        else
        {
            gameObject.GetComponent<Button>().interactable = false;
            _imLockImage.gameObject.SetActive(true);
        }

    }

    void OnDisable()
    {
        if (gameObject.GetComponent<iTween>())
            Destroy(gameObject.GetComponent<iTween>());
        gameObject.transform.localScale = Vector3.one;
    }
}
