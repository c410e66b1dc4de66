/*
 * Runs the panel where a level code is typed and fetched. Enabling it animates three groups of
 * pieces in. Typing toggles the submit button, and submitting records the code, raises a static
 * flag and asks LevelParser to fetch that level. Back returns to the user levels panel.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class DownloadLevels_BM : MonoBehaviour {

	public static bool downloadlevel_m=false;
	public UserLevels_BM userLvlsScriptRef;
	public CreatedLevels_BM createdLvlsScripRef;
	public GameObject[] objectsType1;
	public GameObject[] objectsType2;
	public GameObject[] objectsType3;
	public InputField inputText;
	public Button submitBtn;

	private float val = 1000;
	public string levelToDownload = string.Empty;

	void OnEnable()
	{
		
		foreach (GameObject obj in objectsType1) {
			iTween.Stop(obj);
			iTween.MoveFrom(obj, iTween.Hash("y",obj.transform.position.y+val,"time",1.0f,"delay",0.0f));
		}
		
		float delayCtr = 0.3f;
		foreach (GameObject obj in objectsType2) {
			iTween.Stop(obj);
			iTween.ScaleFrom(obj, iTween.Hash("Scale",Vector3.zero,"time",0.5f,"delay",delayCtr));
			delayCtr +=0.2f;
		}
		
		delayCtr = 0.0f;
		// The third group rises from 1000 units below, staggered by 0.3 s: 0, 0.3, 0.6 s.
		foreach (GameObject obj in objectsType3) {
			iTween.Stop(obj);
			iTween.MoveFrom(obj, iTween.Hash("y",obj.transform.position.y-val,"time",0.5f,"delay",delayCtr));
			delayCtr +=0.3f;
		}
	}

	public void Close()
	{
		gameObject.SetActive(false);
	}
	
	public void Back()
	{
		Close();
		userLvlsScriptRef.Open();
	}
	
	public void Open()
	{
		gameObject.SetActive(true);
	}
	public void DownLoadLevel()
	{
		
		levelToDownload = inputText.text;
		if(levelToDownload !=string.Empty)
		{
			// The static flag is set before the fetch call, so code reading it during the fetch
			// already sees it as true.
			downloadlevel_m	=true;LevelParser.mee.getLevelDataAt(levelToDownload,false);
		}
	}
	public void checkToActivate()
	{
		// The button is enabled only while the field holds at least one character.
		if(inputText.text!=string.Empty)
		{
			submitBtn.interactable=true;
		}else
			submitBtn.interactable = false;
	}
}
