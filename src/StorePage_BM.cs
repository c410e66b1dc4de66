using UnityEngine;

/// <summary>
/// The coin store popup of the menu. It opens when the coins are not enough; a pack button calls
/// BuyProduct with its product id (3 to 7 are the coin packs), and the coins arrive through
/// MyAdsManager.InAppSucces once the store reports the purchase.
/// </summary>
public class StorePage_BM : MonoBehaviour {

	public GameObject[] objectsType1 = new GameObject[0];
	public GameObject[] objectsType2 = new GameObject[0];
	public GameObject[] objectsType3 = new GameObject[0];

	float val = 1000f;

	/// <summary>
	/// Replays the entry tweens on every opening: a drop from val above, scale-ins 0.2 s apart from
	/// 0.5 s, and a fade-in.
	/// </summary>
	void OnEnable()
	{
		foreach (GameObject obj in objectsType1) {
			iTween.Stop(obj);
			iTween.MoveFrom(obj, iTween.Hash("y", obj.transform.position.y + val, "time", 1.5f, "delay", 0f));
		}

		float delayCtr = 0.5f;
		foreach (GameObject obj in objectsType2) {
			iTween.Stop(obj);
			iTween.ScaleFrom(obj, iTween.Hash("Scale", Vector3.zero, "time", 1f, "delay", delayCtr));
			delayCtr += 0.2f;
		}

		foreach (GameObject obj in objectsType3) {
			iTween.Stop(obj);
			iTween.FadeFrom(obj, iTween.Hash("a", 0, "time", 1f));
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

	public void BuyProduct(int productId)
	{
		Purchaser.Instance.BuyProductID(productId);
	}
}
