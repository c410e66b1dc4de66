/*
 * Builds one tile for each level the player has created, from saved level codes joined by
 * underscores under the createulevels key. Each code also keys saved values for its play count,
 * creator name, background index and published flag. These set each tile's text and sprite and
 * choose which of its buttons show. Awake clears the static levelsCreated flag, so only the first
 * setCreatedItems call after it makes tiles.
 */
using UnityEngine;
using UnityEngine.UI;


public class SlidercreatelvlControlHorizontal : MonoBehaviour {

	public static bool[] locks={false,true,true,true,true,true,true,true,true,true,true,true,true,true,true,true};
	public GameObject sliderpager;
	bool mousedown;
	float inix;
	float finx;
	float diff;
	Vector3 sliderpos;
	float outspeed;
	bool directclick;
	/// <summary>
	/// Set per tile in the loop, so afterwards it reflects only the last created level.
	/// </summary>
	public static bool createlvledit;
	/// <summary>
	/// Background sprites indexed by each level's saved skyboxnumber.
	/// </summary>
	public Sprite[] aa;
	public static SlidercreatelvlControlHorizontal mee;

	GameObject[] iconArray;

	public GameObject refObj;
	public Scrollbar _scroller;

	 string clickedon=string.Empty;
	
	int totalButtons = 5;
	
	/// <summary>
	/// Recomputed from the tile count in setCreatedItems.
	/// </summary>
	float minXLimit = -1.2f;
	float maxXLimit;
	// Use this for initialization
	void Awake () {
		mee = this;
		levelsCreated = false;
		Invoke ("SetScrolValToZero", 0.5f);
	}
	/// <summary>
	/// Called half a second after Awake through Invoke by name.
	/// </summary>
	void SetScrolValToZero(){
		_scroller.value = 0f; //to restore the position!
	}

	string[] allCreatedItes;
	public static bool levelsCreated;

	public GameObject Dummycreatedlevel;
	public void setCreatedItems()
	{
		print ("mirono allcreatedlevels=" + PlayerPrefs.GetString ("createulevels"));
		// A stored string of two characters or fewer counts as no levels; otherwise
		// "AAAAAA1_BBBBBB2" splits into two codes.
		if(PlayerPrefs.GetString ("createulevels").Length>2)
		{
			allCreatedItes=	PlayerPrefs.GetString ("createulevels").Split (new char[]{'_'});
		}
		else
		{
			allCreatedItes=new string[0];
		}
		totalButtons = allCreatedItes.Length;
		print (totalButtons + "totalButtons----");
		iconArray = new GameObject[totalButtons];
		print (allCreatedItes.Length + "levels");
		// Example: 5 levels give -0.17 * 5 + 0.5 = -0.35.
		minXLimit = (-0.17f * totalButtons) + 0.5f;
		// The placeholder tile is hidden once any level exists.
		if (totalButtons >= 1) {
			Dummycreatedlevel.SetActive (false);
		}
		// Later calls still resize iconArray and limits but make no tiles.
		if(levelsCreated)
		{

		}
		else
		{
			levelsCreated=true;
		for (int i=0; i<totalButtons; i++) {
			iconArray[i]=Instantiate(refObj);
			iconArray[i].transform.parent=sliderpager.transform;
			iconArray[i].name="Button"+i;
			iconArray[i].transform.localScale= Vector3.one;
			iconArray[i].transform.localRotation=Quaternion.identity;

			iconArray[i].GetComponent<prevCreated>().levelName=allCreatedItes[i];
			//remove created level number ind.
			iconArray[i].GetComponent<prevCreated>().levelName=iconArray[i].GetComponent<prevCreated>().levelName.Remove(6,1);
			// Pref keys are the full code plus a suffix; the play count defaults to "0".
			iconArray[i].GetComponent<prevCreated>().totalPlays.text="Total Plays: "+ PlayerPrefs.GetString(allCreatedItes [i] + "playcount","0");
			iconArray[i].GetComponent<prevCreated>().NameStringUname = PlayerPrefs.GetString(allCreatedItes[i] + "uname");
			print("previous created unames = " + allCreatedItes[i] + "uname =" + PlayerPrefs.GetString(allCreatedItes[i] + "uname"));
			print(PlayerPrefs.GetInt(allCreatedItes[i] + "skyboxnumber") + " ispublished data=" + allCreatedItes[i] + "ispublished");
			// Index 0 is used when no skyboxnumber is saved, so aa needs at least one sprite.
			iconArray[i].GetComponent<prevCreated>().createlvlGui.overrideSprite=aa[PlayerPrefs.GetInt(allCreatedItes[i]+"skyboxnumber")];
			
			// Only the exact string "true" counts as published: those tiles show play, share,
			// plays and code and hide edit, while others show only edit.
			if(PlayerPrefs.GetString(allCreatedItes[i] + "ispublished")=="true"){
				print("yes mirono ispublished true..");
				createlvledit = false;
				
				iconArray[i].GetComponent<prevCreated>().editlvl.SetActive(false);
				iconArray[i].GetComponent<prevCreated>().playBtn.SetActive(true);
				iconArray[i].GetComponent<prevCreated>().sharebtn.SetActive(true);
				iconArray[i].GetComponent<prevCreated>().totalPlays.gameObject.SetActive(true);
				iconArray[i].GetComponent<prevCreated>().createdlvlcode.gameObject.SetActive(true);
				iconArray[i].GetComponent<prevCreated>().EditText.gameObject.SetActive(false);
				
			}else{
				print("no mirono ispublished not true..");
			    createlvledit = true;
				
				iconArray[i].GetComponent<prevCreated>().editlvl.SetActive(true);
				iconArray[i].GetComponent<prevCreated>().playBtn.SetActive(false);
				iconArray[i].GetComponent<prevCreated>().sharebtn.SetActive(false);
				iconArray[i].GetComponent<prevCreated>().totalPlays.gameObject.SetActive(false);
				iconArray[i].GetComponent<prevCreated>().createdlvlcode.gameObject.SetActive(false);
			}
		}
		}
	}
}
