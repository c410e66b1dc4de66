/*
 * Drives the user-levels popup. Open shows the popup and plays staggered entrance tweens on three
 * groups of objects, then resets both scrollbars half a second later. The other public methods
 * close the popup and hand control to the main menu, world selection, the created-levels popup or
 * the downloaded-levels popup. Open also clears Menu_BikeMaster's static multiplayer flag.
 */
using UnityEngine;
using UnityEngine.UI;

//this script belong to userLevels_BM game object which us located in usingUserLevel
public class UserLevels_BM : MonoBehaviour {

	public Menu_BikeMaster menuScriptRef;
	public SelectWorld_BM woldselectionRef;

	public GameObject[] objectsType1;
	public GameObject[] objectsType2;
	public GameObject[] objectsType3;
	public GameObject userLevelsPop;
	public GameObject createPop1;
	public GameObject createPop2;
	public GameObject downloadPop;
	public Scrollbar scroll;
	public Scrollbar scroll2;

	public SlidercreatelvlControlHorizontal userCreatedLvlsScriptRef;

	/// <summary>
	/// Offset in world units: type 1 objects start this far above their placed y and type 3 objects
	/// start this far below it, then tween back.
	/// </summary>
	float val = 1000f;

	void OnEnable ()
	{
	}

	void SetScrolValToStart()
	{
		scroll.value = 0;
		scroll2.value = 0;
	}



	public void Close()
	{
		userLevelsPop.SetActive(false);
	}

	public void Open()
	{
		userLevelsPop.SetActive(true);

		for(int j=0;j<objectsType1.Length;j++)
		{
			iTween.Stop(objectsType1[j]);
			// MoveFrom starts the object 1000 units above its current y and slides it back over
			// one second. Stop first cancels any tween left from an earlier Open, so two tweens do
			// not fight over the same object.
			iTween.MoveFrom(objectsType1[j]  , iTween.Hash ("y" , objectsType1[j].transform.position.y + val , "time", 1f ,"delay", 0f));
		}
		
		// Type 2 objects pop in one after another: the first starts at 0.3 s, the next at 0.5 s,
		// then 0.7 s, and so on.
		float delay = 0.3f;
		for(int j=0;j<objectsType2.Length;j++)
		{
			iTween.Stop(objectsType2[j]);
			iTween.ScaleFrom (objectsType2[j]  , iTween.Hash("Scale",Vector3.zero,"time", 0.5f ,"delay",delay));
			delay+=0.2f;
		}
		
		delay = 0f;
		// Type 3 objects rise from 1000 units below at 0 s, 0.3 s, 0.6 s and onward.
		for(int j=0;j<objectsType3.Length;j++)
		{
			iTween.Stop(objectsType3[j]);
			iTween.MoveFrom(objectsType3[j]  , iTween.Hash ("y" , objectsType3[j].transform.position.y - val , "time", 0.5f ,"delay", delay));
			delay+=0.3f;
		}

		// Invoke finds the method by its name string, so renaming SetScrolValToStart silently
		// stops the reset.
		Invoke("SetScrolValToStart",0.5f);

		Menu_BikeMaster.IsMultiPlayer = false; // this is very important player not able to edit level in offline mode. 
	}

	public void OpenMenu()
	{
		Close();
		menuScriptRef.Open(0);
	}

	public void OpenWorldSelection()
	{
		Close();
		woldselectionRef.Open();
	}

	public void closeuserlevelpop()
	{
		// Acts on SliderControlVertical's static instance and flag, not on userLevelsPop.
		SliderControlVertical.mee.levelBoard.SetActive (false);
		SliderControlVertical.levelboardopened = false;
	}

	public void OpenCreatedLvlPop()
	{
		Close();
		createPop1.SetActive(true);
		// The list is rebuilt through the static instance SlidercreatelvlControlHorizontal.mee
		// rather than through userCreatedLvlsScriptRef.
		SlidercreatelvlControlHorizontal.mee.setCreatedItems();
	}
	
	public void OpenDownloadedLevels()
	{
		Close();
		downloadPop.SetActive(true);
		downloadlevelsscroll.mee.setDownloadedItems();
	}

}
