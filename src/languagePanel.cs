/*
 * Manages a language picker. Awake shows the first list entry's label, upper-cased, on
 * mainLanguage. selectLang marks the matching entry, stores that entry's object name in
 * PlayerPrefs under "selectedLanguage", and closes the list. Opening and closing switch
 * languageObj together with the static langListOpen flag.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class languagePanel : MonoBehaviour
{
	public GameObject mainLanguage;
	public GameObject languageObj;
	public Transform langParentObj;
	public float startPosY;
	public float diffY;
	public GameObject[] enablepages;
	
	public List<GameObject> languageList = new List<GameObject>();

	void Awake ()
	{
		// languageList must hold at least one entry with a Text child when Awake runs.
		mainLanguage.GetComponentInChildren<Text>().text = languageList[0].GetComponentInChildren<Text>().text.ToUpper();
	}
	// Use this for initialization
	void Start ()
	{		
		createLangPanels ();
	}	
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	public void createLangPanels()
	{
	}
	
	public void Closepage()
	{
		languageObj.SetActive(false);
		langListOpen = false;
	}
	
	public void langSelectionScreen()
	{
		languageObj.SetActive(true);
		langListOpen = true;
	}
	
	public static bool langListOpen = false;
	
	public void selectLang(GameObject langObj)
	{
		Debug.Log("selectLang::" + langObj.GetComponentInChildren<Text>().text.ToUpper());
		for(int i=0 ; i<languageList.Count ; i++)
		{
			// Labels are compared upper-cased, so entries whose labels differ only in case all
			// count as selected.
			if(languageList[i].GetComponentInChildren<Text>().text.ToUpper().Equals(langObj.GetComponentInChildren<Text>().text.ToUpper()))
			{
				// Child 2 of each entry is its selection marker, so every entry needs at least
				// three children. The matching entry's marker is shown and pops in from zero scale
				// over 0.3 s; all other markers are hidden.
				iTween.Stop(languageList[i].transform.GetChild(2).gameObject);
				languageList[i].transform.GetChild(2).gameObject.SetActive(true);
				iTween.ScaleFrom(languageList[i].transform.GetChild(2).gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.3f));
				mainLanguage.GetComponentInChildren<Text>().text = languageList[i].GetComponentInChildren<Text>().text.ToUpper();
				PlayerPrefs.SetString("selectedLanguage", languageList[i].gameObject.name);
			}
			else
			{
				languageList[i].transform.GetChild(2).gameObject.SetActive(false);
			}
		}
		// Opening and then closing in a row leaves languageObj inactive and langListOpen false.
		langSelectionScreen();
		Closepage();
	}
}
