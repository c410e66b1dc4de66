using UnityEngine;

public class MironoCustomEvent : MonoBehaviour {

	public delegate void CustomEvent(GameObject gm);
	
	public static event CustomEvent onSomeBodyMoving;
	
	public static void tellIamMoving(GameObject gmm){
		if (onSomeBodyMoving != null) {
			onSomeBodyMoving(gmm);
		}
	}
}
