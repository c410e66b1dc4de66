/*
 * Share panel. Enabling it replays the entrance tweens. ShareUs records the share in player prefs,
 * asks the ads manager to post when one exists, and then hides the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class Share_BM : MonoBehaviour  {

	public Menu_BikeMaster menuScriptRef;

	
	
	public GameObject [] objectsType1 ;
	public GameObject [] objectsType2 ;
	public GameObject [] objectsType3 ;
	
	float val = 1000;

    public Text dynmaicText;

	
	// Use this for initialization
	void Start () 
	{  
		
	}

   
	
	
	
	void OnEnable()
	{



		for(int i = 0 ; i < objectsType1.Length ; i ++)
		{
			iTween.Stop(objectsType1[i]);
			iTween.MoveFrom( objectsType1[i] , iTween.Hash ("y", objectsType1[i].transform.position.y + val , "time" , 1.5f ,"delay" , 0));
		}

	    // Scale-ins start after half a second and stagger by 0.2 seconds, so the third object
	    // begins at 0.9 seconds.
	    float delayOne = 0.5f;

		for(int i = 0 ; i < objectsType2.Length ; i ++)
		{
		    iTween.Stop(objectsType2[i]);
			iTween.ScaleFrom( objectsType2[i] , iTween.Hash ("Scale", Vector3.zero , "time" , 1f  , "delay" , delayOne ));
			delayOne += 0.2f;
		}

		for(int i = 0 ; i < objectsType3.Length ; i ++)
		{
			iTween.Stop(objectsType3[i]);
			// Type3 objects slide in from 1000 units to the left of where they sit.
			iTween.MoveFrom( objectsType3[i] , iTween.Hash ("x", objectsType3[i].transform.position.x -  val , "time" , .5f ,"delay" , 0));
		}

	}


	public void Close()
	{
		gameObject.SetActive(false);
	}
	
	public void Open()
	{
	
		gameObject.SetActive(true);
	}

	public void OpenMenu()
	{
		Close();
		menuScriptRef.Open(0);
	}
    public void ShareUs()
    {
        Debug.Log("share...." +AdsManagerOld.mee);
        // The shared flag is stored before the ads manager check, so it is set even when no share
        // call is made.
        PlayerPrefManager.setIntVal(PlayerPrefManager.shared, 1);
        if (AdsManagerOld.mee)
        {
            AdsManagerOld.mee.ShareFBMatch3(6, string.Empty);
        }
        Close();
    }
    public void AssignText(string str= "Share to support")
    {
        dynmaicText.text = str;

    }

}
