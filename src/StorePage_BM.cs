using UnityEngine;

/// <summary>
/// The coin store popup of the menu. It opens when the coins are not enough; a pack button calls
/// BuyProduct with its product id (3 to 7 are the coin packs), and the coins arrive through
/// MyAdsManager.InAppSucces once the store reports the purchase. Its close button hides it.
/// </summary>
public class StorePage_BM : MonoBehaviour {

	public void BuyProduct(int productId)
	{
		Purchaser.Instance.BuyProductID(productId);
	}

	public void Close()
	{
		gameObject.SetActive(false);
	}
}
