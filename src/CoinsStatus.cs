/*
 * Shows StoreManager's coin balance in a Text and refreshes it whenever coinsUpdatedEvent fires
 * while the component is enabled; the most recently enabled instance is kept in the static mee.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinsStatus : MonoBehaviour {

    public static CoinsStatus mee;

    public Text txt;

    void OnEnable()
    {
        mee = this;
        StoreManager.coinsUpdatedEvent += updateCoins;
        if(txt == null)
        {
            txt = GetComponent<Text>();
        }

        txt.text = StoreManager.GetCoins().ToString();

    }

    public void updateCoins()
    {
        if (txt)
        {
            txt.text = StoreManager.GetCoins().ToString();
        }
        Debug.Log("CoinUpdateCalled");
    }

    void OnDisable()
    {
        // This pairs with the subscription in OnEnable, so enabling the component again does not
        // register updateCoins twice.
        StoreManager.coinsUpdatedEvent -= updateCoins; 
    }

}
