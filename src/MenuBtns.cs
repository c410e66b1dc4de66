/*
 * Routes main-menu clicks to Menu_Vallavex panel methods for options, level selection, user levels
 * and the daily challenge, and each of these lowers the menu. Those four buttons react only while
 * Menu_Vallavex.InMenuActive is true, whereas the daily popup's close and play buttons are tested
 * on every click.
 */
using UnityEngine;

public class MenuBtns : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{		
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetMouseButtonDown (0)) 
		{
			BtnClicks(Input.mousePosition);
		}
	}

	void BtnClicks(Vector2 position)
	{
		if (Menu_Vallavex.InMenuActive)
		{
		


				if (GameObject.Find ("OptionBtn").GetComponent<GUITexture>().GetScreenRect().Contains (position))
				{
					Menu_Vallavex.InOptionsActive = true;
					Menu_Vallavex.MenuDown();
					Menu_Vallavex.OptionsUp();//For Options
				}
			
				if (GameObject.Find ("PlaylvlBtn").GetComponent<GUITexture>().GetScreenRect().Contains (position))
				{
					Menu_Vallavex.MenuDown ();
					Menu_Vallavex.levelSelectionUp();			//for level selection page 						
				}

			
				if (GameObject.Find ("UserlvlBtn").GetComponent<GUITexture>().GetScreenRect().Contains (position))
				{
					Menu_Vallavex.userlvlUp();
					Menu_Vallavex.MenuDown();
				}
			
				if (GameObject.Find ("DialyChallengeBtn").GetComponent<GUITexture>().GetScreenRect().Contains (position))
				{
				// The daily challenge opens only when Menu_Vallavex allows it; otherwise the click
				// is only logged.
				if (Menu_Vallavex.canPlayChallenge)
				{
						Menu_Vallavex.mee.DailychallangeUp ();
						Menu_Vallavex.MenuDown();
				}
				else
				{
				print("can't play Challange");
				}
				}
		}

			if(GameObject.Find ("dailypopupclose").GetComponent<GUITexture>().GetScreenRect().Contains (position))
			{
				Menu_Vallavex.DailychallangeDown ();
				Menu_Vallavex.MenuUp();
				
			}
			// Daily play sets Menu.Isdialymode before storing the timings and requesting the daily
			// level from LevelParser; Menu.Start clears this flag again.
			if (GameObject.Find ("DialychallengePlaylvlBtn").GetComponent<GUITexture>().GetScreenRect().Contains (position))
			{
			print(" daily mode 1??");
				Menu.Isdialymode=true;
				Menu_Vallavex.mee.StoreTheTimings();
				LevelParser.mee.getLevelDataAt(MironoJsonListParser.dailyChallengelevelName,false);
				
			}
			
			
	}
	
}
