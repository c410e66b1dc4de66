/*
 * Turns popup answers into static multiplayer events. Code sets PopupFor before a popup shows;
 * OnPopupClicked then raises the event that matches PopupFor and the answer, and resets PopupFor
 * to Default. Each raise first checks for null, because an event with no subscribers has no
 * delegate to call.
 */
using UnityEngine;

public class MPEvents : MonoBehaviour
{
	public delegate void GoHome();
	public static event GoHome GoHomeEvent;
	public static event GoHome GotRematchEvent;
	public static event GoHome DeclinedRematchEvent;	
	public static event GoHome DownloadFreeCashGame;
	public static event GoHome MultiPlayerWonEvent;
	public static event GoHome MultiPlayerFailEvent;
	public static MPEvents myScript;
	public PopupShownEvent PopupFor = PopupShownEvent.Default;
	public enum PopupShownEvent
	{
		Default,
		FreeCash,
		Rematch,
		Decline,
		OpponentQuit,
		OpponentWon,
		OpponentConnectionLost,
		YouConnectionLost,
		updategamenow
		
	}
    void Awake()
    {
        myScript = this;
    }
		
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	/// <summary>
	/// The string argument is ignored; its default lets callers pass nothing.
	/// </summary>
	public void rematchYes(string str="null")
	{
		if (GotRematchEvent != null) {
			GotRematchEvent ();			
		}
	}
	public void rematchNo(string str="null")
	{
		print ("decline---");
		if (DeclinedRematchEvent != null) {
			DeclinedRematchEvent ();			
		}
	}
	public void OnPopupClicked (string data)
	{
		switch (PopupFor) {
		case PopupShownEvent.FreeCash:
			if (data == "yes") {
			}
			break;
		case PopupShownEvent.Rematch:
			// Only the exact answer "yes" accepts; any other string declines.
			if (data == "yes") {
				if (GotRematchEvent != null) {
					GotRematchEvent ();			
				}
					
			} else {
					if (DeclinedRematchEvent != null) {
					DeclinedRematchEvent ();			
				}
			}
			break;
		// This case and the connection cases below raise their event whatever the answer is.
		case PopupShownEvent.Decline:
			if (GoHomeEvent != null) {
				GoHomeEvent ();		
			}
			break;
		// An opponent quitting and an opponent losing connection both count as a win for this
		// player.
		case PopupShownEvent.OpponentQuit:
			if (MultiPlayerWonEvent != null) {
				MultiPlayerWonEvent ();			
			}
			break;
		case PopupShownEvent.OpponentConnectionLost:
			if (MultiPlayerWonEvent != null) {
				MultiPlayerWonEvent ();			
			}
			break;
		case PopupShownEvent.YouConnectionLost:
			if (MultiPlayerFailEvent != null) {
				MultiPlayerFailEvent ();			
			}
			break;
		case PopupShownEvent.updategamenow:
			if (data == "yes") {
			}
			break;
		case PopupShownEvent.Default:
			if (data == "yes") {
				print("Yes to purchase all bikes..");
			} else {
				print(" Not now.. just hide it");
			}
			break;
		}
		PopupFor = PopupShownEvent.Default;
	}
	
	
	public void ResetDeclineMatchEvent()
	{
		// Assigning null drops every subscriber at once, which only the declaring class may do.
		DeclinedRematchEvent = null;
	}
}
