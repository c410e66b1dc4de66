/*
 * Handles clicks in the GUITexture user-level menu by hand. On each left-button press,
 * BtnClicksdown runs, but only while Menu_Vallavex.InUserlvlActive is set. It hit-tests named
 * GUITextures found with GameObject.Find and then switches menus, slides between the two tab
 * groups, or rebuilds the level tiles for the clicked tab. After any click that passes the active
 * check, tab clicks are locked for two seconds.
 */
using UnityEngine;

public class UserlvlBtns : MonoBehaviour
{
	
	private bool tabsLocked=false;
	/// <summary>
	/// First level number for each of the ten tabs. Tab n starts at 100*(n-1)+1, so downTab3 passes
	/// 201 to createTiles.
	/// </summary>
	private int[] tabSeries = {1,101,201,301,401,501,601,701,801,901};
	// Use this for initialization
	void Start ()
	{

		// Group2 starts hidden because it is faded to alpha 0 at startup; the next-tabs button
		// fades it back in later.
		iTween.FadeTo(GameObject.Find("Group2").gameObject,iTween.Hash("alpha",0,"time",.5f,"delay",.01,"easetype","easeInExpo"));
	}

	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			// Only the frame of the press counts, so holding the button does not repeat the click.
			BtnClicksdown((Vector2)Input.mousePosition);
		}
	}

	void BtnClicksdown(Vector2 position)
	{
		if(Menu_Vallavex.InUserlvlActive )
		{
			// Every named object must exist in the scene, because the result of Find is used
			// without a check. The first three tests are separate ifs, so one click can trigger
			// more than one of them if their rects overlap.
			if(GameObject.Find("uselvlpopupclose").GetComponent<GUITexture>().GetScreenRect().Contains(position))
			{
				//Close button
				Menu_Vallavex.userlvlDown();
				Menu_Vallavex.MenuUp();
			}
			if(GameObject.Find("Download").GetComponent<GUITexture>().GetScreenRect().Contains(position))
			{
				//download button
				Menu_Vallavex.DownloadlvlUp();
				Menu_Vallavex.userlvlDown();
				downloadlevelsscroll.mee.setDownloadedItems();
			}
			if(GameObject.Find("create").GetComponent<GUITexture>().GetScreenRect().Contains(position))
			{
				//create button
				SlidercreatelvlControlHorizontal.mee.setCreatedItems();
				Menu_Vallavex.CreatelvlUp();
				Menu_Vallavex.userlvlDown();
			}
			// From here on the tests use HitTest on Input.mousePosition instead of the passed
			// position; for a click read in Update these are the same value.
			if(GameObject.Find("nextDownTabs").GetComponent<GUITexture>().HitTest(Input.mousePosition))
			{
				// Next: Group1 slides off to x -1 while Group2 slides in to x 0.1282493 and fades
				// in. Prev reverses this, parking Group2 at x 1.19058 and fading it out.
				iTween.MoveTo(GameObject.Find("Group1").gameObject,iTween.Hash("x",-1f,"time",.8f,"delay",.05,"easetype","easeInExpo"));
				iTween.MoveTo(GameObject.Find("Group2").gameObject,iTween.Hash("x",.1282493f,"time",.8f,"delay",.05,"easetype","easeOutExpo"));
				iTween.FadeTo(GameObject.Find("Group2").gameObject,iTween.Hash("alpha",1,"time",.5f,"delay",.05,"easetype","easeInExpo"));
			}
			if(GameObject.Find("prevDownTabs").GetComponent<GUITexture>().HitTest(Input.mousePosition))
			{
				iTween.MoveTo(GameObject.Find("Group2").gameObject,iTween.Hash("x",1.19058f,"time",.8f,"delay",.05,"easetype","easeInExpo"));
				iTween.MoveTo(GameObject.Find("Group1").gameObject,iTween.Hash("x",.1282493f,"time",.8f,"delay",.05,"easetype","easeOutExpo"));
				iTween.FadeTo(GameObject.Find("Group2").gameObject,iTween.Hash("alpha",0,"time",.5f,"delay",.1,"easetype","easeInExpo"));
			}
			
			// The tab tests form one else-if chain, so at most one tab rebuilds per click. Each
			// branch clears the current tiles before creating its series and is ignored while
			// tabsLocked is true.
			if(GameObject.Find("downTab1").GetComponent<GUITexture>().HitTest(Input.mousePosition)&&tabsLocked!=true)
			{
				print("creatNext Buttons");
				
				SliderControlVertical.mee.clearTiles();
				SliderControlVertical.mee.createTiles(tabSeries[0]);
				
			}
			else if(GameObject.Find("downTab2").GetComponent<GUITexture>().HitTest(Input.mousePosition)&&tabsLocked!=true)
			{
				print("creatNext Buttons in 2");
				
				SliderControlVertical.mee.clearTiles();
				SliderControlVertical.mee.createTiles(tabSeries[1]);
				
			}
			else if(GameObject.Find("downTab3").GetComponent<GUITexture>().HitTest(Input.mousePosition)&&tabsLocked!=true)
			{
				print("creatNext Buttons in 3");
				
				SliderControlVertical.mee.clearTiles();
				SliderControlVertical.mee.createTiles(tabSeries[2]);
				
			}
			else if(GameObject.Find("downTab4").GetComponent<GUITexture>().HitTest(Input.mousePosition)&&tabsLocked!=true)
			{
				print("creatNext Buttons in 4");
				SliderControlVertical.mee.clearTiles();
				SliderControlVertical.mee.createTiles(tabSeries[3]);
				
			}
			else if(GameObject.Find("downTab5").GetComponent<GUITexture>().HitTest(Input.mousePosition)&&tabsLocked!=true)
			{
				print("creatNext Buttons in 5");
				SliderControlVertical.mee.clearTiles();
				SliderControlVertical.mee.createTiles(tabSeries[4]);
				
			}
			else if(GameObject.Find("downTab6").GetComponent<GUITexture>().HitTest(Input.mousePosition)&&tabsLocked!=true)
			{
				print("creatNext Buttons in 6");
				
				SliderControlVertical.mee.clearTiles();
				SliderControlVertical.mee.createTiles(tabSeries[5]);
				
			}
			else if(GameObject.Find("downTab7").GetComponent<GUITexture>().HitTest(Input.mousePosition)&&tabsLocked!=true)
			{
				print("creatNext Buttons in 7");
				
				SliderControlVertical.mee.clearTiles();
				SliderControlVertical.mee.createTiles(tabSeries[6]);
				
			}
			else if(GameObject.Find("downTab8").GetComponent<GUITexture>().HitTest(Input.mousePosition)&&tabsLocked!=true)
			{
				print("creatNext Buttons in 8");
				
				SliderControlVertical.mee.clearTiles();
				SliderControlVertical.mee.createTiles(tabSeries[7]);
				
			}
			else if(GameObject.Find("downTab9").GetComponent<GUITexture>().HitTest(Input.mousePosition)&&tabsLocked!=true)
			{
				print("creatNext Buttons in 9");
				
				SliderControlVertical.mee.clearTiles();
				SliderControlVertical.mee.createTiles(tabSeries[8]);
				
			}
			else if(GameObject.Find("downTab10").GetComponent<GUITexture>().HitTest(Input.mousePosition)&&tabsLocked!=true)
			{
				print("creatNext Buttons in 10");
				
				SliderControlVertical.mee.clearTiles();
				SliderControlVertical.mee.createTiles(tabSeries[9]);
				
			}
			else if(GameObject.Find("popupDown").GetComponent<GUITexture>().HitTest(Input.mousePosition)&&tabsLocked!=true)
			{
				
			}
			else if(GameObject.Find("popupTop").GetComponent<GUITexture>().HitTest(Input.mousePosition)&&tabsLocked!=true)
			{
				
			}
			else if(GameObject.Find("popupBgBottom").GetComponent<GUITexture>().HitTest(Input.mousePosition)&&tabsLocked!=true)
			{
				
			}
			
			// The lock is set after every click in this menu, not only after tab clicks. Each
			// click also schedules its own release, so an earlier pending release can end the lock
			// sooner. Example: clicks at 0 s and 1.5 s lock tabs until 2 s, only 0.5 s after the
			// second click.
			tabsLocked=true;
			Invoke("_booleanFalse",2f);
		}
		
	}
	/// <summary>
	/// Called only by name through Invoke.
	/// </summary>
	void _booleanFalse()
	{
		tabsLocked = false;
	}
}
