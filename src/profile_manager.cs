/*
 * Lets the player pick one of five profile pictures and enter a name, storing both in PlayerPrefs.
 * On enable it reads the saved picture index and marks that entry. Button clicks map "1" to "5"
 * onto indexes 0 to 4, update the mark and save at once. While the menu is on the profile page,
 * each frame enables Apply only when the name text is non-empty, and Apply stores the index under
 * a separate key.
 */
using UnityEngine;
using UnityEngine.UI;

public class Profile_manager : MonoBehaviour
{
    public static Profile_manager Instance;
    public GameObject[] _myprofile;
    public GameObject SelectionImg;
    public Text myName;
    public GameObject _ApplyButton;
    Vector3 _setpos;
    int PicNo;

    void OnEnable() {
       
        Instance = this;
        // A missing key reads as 0, so the first picture is marked by default.
        PicNo = PlayerPrefs.GetInt(StaticVariables_m.ProfilePicNo);
        setSeelctedImg();
    }
    // Update is called once per frame
    void Update()
    {
        if (StaticVariables_m.mMenustate != eMenuState.ProfilePage) return;
        SetapplyButton();
    }
    #region profile
    public void SetSelectionImage()
    {
       
    }


    /// <summary>
    /// Any other name leaves PicNo unchanged but still refreshes the mark and saves the index.
    /// </summary>
    public void OnButtonClick(string ButtonName)
    {
        if (ButtonName == "1")
        {
            PicNo = 0;
        }
        else if (ButtonName == "2")
        {
            PicNo = 1;
        }
        else if (ButtonName == "3")
        {
            PicNo = 2;
        }
        else if (ButtonName == "4")
        {
            PicNo = 3;
        }
        else if (ButtonName == "5")
        {
            PicNo = 4;
        }
        setSeelctedImg();
        PlayerPrefs.SetInt(StaticVariables_m.ProfilePicNo, PicNo);
    }

    void setSeelctedImg()
    {
        // Clears every marker first so exactly one stays lit.
        _myprofile[0].transform.GetChild(0).gameObject.SetActive(false);
        _myprofile[1].transform.GetChild(0).gameObject.SetActive(false);
        _myprofile[2].transform.GetChild(0).gameObject.SetActive(false);
        _myprofile[3].transform.GetChild(0).gameObject.SetActive(false);
        _myprofile[4].transform.GetChild(0).gameObject.SetActive(false);

        _myprofile[PicNo].transform.GetChild(0).gameObject.SetActive(true);
    }
    void SetapplyButton()
    {
        if (myName.text == string.Empty)
        {
            _ApplyButton.GetComponent<Button>().interactable = false;
        }
        else
        {
            _ApplyButton.GetComponent<Button>().interactable = true;
        }
    }

    public void UserNameChange(string str)
    {
        
        PlayerPrefs.SetString(StaticVariables_m.ProfileName, str);
    }

    public void ApplyButton()
    {
        PlayerPrefs.SetInt(StaticVariables_m.ProfileSetval, PicNo);
    }
    #endregion
}
