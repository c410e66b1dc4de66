/*
 * Moves the object 0.08 units along x every frame. Every 36 seconds a coroutine moves the next of
 * two path pieces 313 units past the last one placed, so the two pieces leapfrog ahead.
 */
using UnityEngine;
using System.Collections;

public class moveBikeForward : MonoBehaviour {

	public GameObject[] mypaths;
	int pathcount;
	float currentPosX = 270f ;
	void Start ()
	{
		StartCoroutine("Addpath");
	}
	
	IEnumerator Addpath()
	{
		yield return new WaitForSeconds(36f);

		// pathcount alternates 1, 0, 1 and so on. The first move puts mypaths[1] at x 583 (270 +
		// 313) and the next puts mypaths[0] at x 896.
		pathcount++;

		if(pathcount >= 2) 
		{ 
			pathcount = 0;
		}

		mypaths[pathcount].transform.position = new Vector3(currentPosX + 313f ,mypaths[0].transform.position.y,3.9f);
		currentPosX = mypaths[pathcount].transform.position.x;


		StartCoroutine("Addpath");
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The step is per frame, not scaled by time, so the speed follows the frame rate.
		transform.position = transform.position + new Vector3(0.08f,0,0);
	}
}
