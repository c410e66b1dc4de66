/*
 * Settings panel that, each time it is enabled, shows the profile picture at the stored index and
 * the stored profile name, and opens menu panel 0 on request.
 */
using UnityEngine;
using UnityEngine.UI;

public class Settings_BikeMaster : MonoBehaviour {

	public Menu_BikeMaster menuScriptRef;
    public Image ProfilePic;
    public Text profileNAme;
	
	float val = 1000;

    void onComp1()
    {
        if (SoundManager.obj)
        {
            SoundManager.obj.PlaySource1Clip(1);
        }
    }
    void OnEnable()
    {  
        ProfilePic.sprite = UI_mananger_m.Instance.ProfileImages[PlayerPrefs.GetInt(StaticVariables_m.ProfilePicNo)];
        profileNAme.text = PlayerPrefs.GetString(StaticVariables_m.ProfileName);
 

	}




	public void OpenMenu()
	{
		menuScriptRef.Open(0);
	}
}
