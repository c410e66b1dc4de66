/*
 * Plays the login page's entrance animation whenever the object is enabled. Type 1 objects drop
 * from 1000 units above over 1.5 s, type 2 objects scale up from zero one after another, and type
 * 3 objects fade in from transparent. Open and Close switch the object itself.
 */
using UnityEngine;

public class logInPage_BM : MonoBehaviour {

	public GameObject[] objectsType1;
	public GameObject[] objectsType2;
	public GameObject[] objectsType3;

	float val = 1000f;

	// Use this for initialization
	void Start () {
		
	}

	void OnEnable ()
	{
		for(int j=0;j<objectsType1.Length;j++)
		{
			iTween.Stop(objectsType1[j]);
			iTween.MoveFrom(objectsType1[j]  , iTween.Hash ("y" , objectsType1[j].transform.position.y + val , "time", 1.5f ,"delay", 0f));
		}
		
		// Type 2 delays run 0.5 s, 0.7 s, 0.9 s and onward.
		float delay = 0.5f;
		for(int j=0;j<objectsType2.Length;j++)
		{
			iTween.Stop(objectsType2[j]);
			iTween.ScaleFrom (objectsType2[j]  , iTween.Hash("Scale",Vector3.zero,"time", 1f ,"delay",delay));
			delay+=0.2f;
		}

		for(int j=0;j<objectsType3.Length;j++)
		{
			iTween.Stop(objectsType3[j]);
			iTween.FadeFrom (objectsType3[j] , iTween.Hash("a",0,"time", 1f));
		}
	}

	public void Close()
	{
		gameObject.SetActive(false);
	}
	
	/// <summary>
	/// The animation replays only if the page was inactive, since SetActive(true) on an active
	/// object does not call OnEnable again.
	/// </summary>
	public void Open()
	{
		Debug.Log (" open mgg ");
		gameObject.SetActive(true);
	}
}
