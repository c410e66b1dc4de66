/*
 * Destroys the GameObject it is attached to as soon as Start runs.
 */
using UnityEngine;

public class DeleteOnStart : MonoBehaviour {

	void Start () {
		DestroyObject (gameObject);
	}
}
