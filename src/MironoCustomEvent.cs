/*
 * Static event through which any object can announce it is moving; tellIamMoving raises it only
 * when subscribers exist.
 */
using UnityEngine;

public class MironoCustomEvent : MonoBehaviour {

	public delegate void CustomEvent(GameObject mover);
	
	public static event CustomEvent onSomeBodyMoving;
	
	public static void tellIamMoving(GameObject mover){
		if (onSomeBodyMoving != null) {
			onSomeBodyMoving(mover);
		}
	}
}
