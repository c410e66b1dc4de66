/*
 * Keeps the player's coin total in player preferences and fires coinsUpdatedEvent on every change;
 * totalCoins mirrors the last value read or written.
 */
using UnityEngine;


public class StoreManager : MonoBehaviour {
	public static int totalCoins=0;

	public delegate void CoinsUpdateStatus();
	
	public static event CoinsUpdateStatus coinsUpdatedEvent;

	public static int GetCoins(){
		// The in-memory total is the default when nothing is stored yet.
		totalCoins = PlayerPrefManager.getIntVal(PlayerPrefManager.totalCoinsHave,totalCoins);
		return totalCoins;
	}
	
	public static void AddCoins(int _coins,bool toastEnable = true)
	{
		Debug.Log(_coins+" : coins");
		totalCoins = GetCoins() + _coins;
		PlayerPrefManager.setIntVal(PlayerPrefManager.totalCoinsHave,totalCoins);

		if (coinsUpdatedEvent != null){
			coinsUpdatedEvent();
		}
		// Only AddCoins refreshes the CoinsStatus display directly; DeductCoins relies on event
		// listeners.
		if (CoinsStatus.mee) {
			CoinsStatus.mee.updateCoins ();
		}
		
	}
	
	public static void DeductCoins(int coins)
	{
		totalCoins = GetCoins() - coins;
		PlayerPrefManager.setIntVal(PlayerPrefManager.totalCoinsHave,totalCoins);

		if (coinsUpdatedEvent != null){
			coinsUpdatedEvent();
		}
	}
}
