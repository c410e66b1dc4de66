using UnityEngine;

/// <summary>
/// Moves the object back and forth along x around its start position, in an endless loop.
/// </summary>
public class Loopmove : MonoBehaviour {

	float distance = 5f;
	float speed = 0.5f;
	Vector3 startPos;

	void Start () {
		startPos = transform.position;
	}

	void Update () {
		transform.position = new Vector3(startPos.x + Mathf.Sin(Time.time * speed) * distance, startPos.y, startPos.z);
	}
}
