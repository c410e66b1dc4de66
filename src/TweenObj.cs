/*
 * Starts an endless five-second iTween rotation that ping-pongs toward 5 degrees on y and z.
 */
using UnityEngine;

public class TweenObj : MonoBehaviour {

	void Start ()
	{
		iTween.RotateTo(gameObject, iTween.Hash("z", 5, "y", 5, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.easeInCubic, "time", 5));
	}

	void Update ()
	{
	
	}
}
