using UnityEngine;

/// <summary>
/// Drives a store page with a back button and two tabs. Each left click is hit-tested against
/// GUITexture buttons looked up by name, and the tabs swap which coin panel sits in view.
/// </summary>
public class storePageNew : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{

		// The free tab starts dimmed to 0.2 alpha, the same state it has after being tapped.
		iTween.FadeTo(GameObject.Find("buyCoinsFreeBtn").gameObject, iTween.Hash("alpha", 0.2, "time",0.5f, "delay", 0,"easetype", "easeInExpo"));

		print("...................");

	}
	
	// Update is called once per frame
	void Update () 
	{

		if (Input.GetMouseButtonDown(0))
		{
			BtnClicks(Input.mousePosition);
		}

	}

	void BtnClicks(Vector2 position)
	{

		//For exit of store menu page
		if (GameObject.Find("backStorePage").GetComponent<GUITexture>().GetScreenRect().Contains(position))
		{		
			Menu_Vallavex.MenuUp();
			Menu_Vallavex.storePageDown();
			print ("this is back btn store page");
		}

		//For new Coins buy page
		if(GameObject.Find("buyCoinsNewBtn").GetComponent<GUITexture>().GetScreenRect().Contains(position))
		{

			print ("this is buyCoinsNewBtn store page");
			iTween.FadeTo(GameObject.Find("buyCoinsFreeBtn").gameObject, iTween.Hash("alpha", 1, "time",0.5f, "delay", 0,"easetype", "easeInExpo"));
			iTween.FadeTo(GameObject.Find("buyCoinsNewBtn").gameObject, iTween.Hash("alpha", 0.2, "time",0.5f, "delay", 0,"easetype", "easeInExpo"));


			// The tapped tab dims to 0.2 and the other brightens to 1. The panels trade local y
			// between 0.37 and -0.4, so here the buy panel moves to 0.37.
			iTween.MoveTo(GameObject.Find("FreeCoinsNew").gameObject, iTween.Hash("y", -0.4, "time",0.8f, "delay", 0,"easetype", "easeOutExpo","islocal",true));
			iTween.MoveTo(GameObject.Find("BuyCoinsNew").gameObject, iTween.Hash("y", 0.37, "time",0.8f, "delay", 0,"easetype", "easeOutExpo","islocal",true));
		}

		//For new Coins Free page
		if(GameObject.Find("buyCoinsFreeBtn").GetComponent<GUITexture>().GetScreenRect().Contains(position))
		{

			print ("this is buyCoinsFreeBtn store page");
			iTween.FadeTo(GameObject.Find("buyCoinsFreeBtn").gameObject, iTween.Hash("alpha", 0.2, "time",0.5f, "delay", 0,"easetype", "easeInExpo"));
			iTween.FadeTo(GameObject.Find("buyCoinsNewBtn").gameObject, iTween.Hash("alpha", 1, "time",0.5f, "delay", 0,"easetype", "easeInExpo"));


			// This mirrors the buy tab: the free panel goes to 0.37 and the buy panel to -0.4.
			iTween.MoveTo(GameObject.Find("FreeCoinsNew").gameObject, iTween.Hash("y", 0.37, "time",0.8f, "delay", 0,"easetype", "easeOutExpo","islocal",true));
			iTween.MoveTo(GameObject.Find("BuyCoinsNew").gameObject, iTween.Hash("y", -0.4, "time",0.8f, "delay", 0,"easetype", "easeOutExpo","islocal",true));
		}


	}


}
