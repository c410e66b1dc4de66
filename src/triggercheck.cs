/*
 * Turns trigger and collision contacts into static flags: a timed trigger window, a three-second
 * long camera view and ground contact. The Finish tag disables the body trigger. The Helpfinish
 * tag fades the screen, moves the controls away and loads LEVEL1 after a second.
 */
using UnityEngine;
using System.Collections;

public class triggercheck : MonoBehaviour {
	public static bool istriggered,islongview,isground,islevelcomplete;
	public static Vector3 savepos;
	// Use this for initialization
	void Start () {
		Time.timeScale=1;
		istriggered=false;
		islongview=false;

	}

	
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag=="Trigger")
		{
			
			// istriggered stays true for two seconds. A second trigger inside that window starts
			// another timer, and the earlier timer clears the flag early.
			StartCoroutine(waitactivetrigger(2f));
			istriggered=true;
		}
		if(col.gameObject.tag=="Longtrigger")
		{
			
			StartCoroutine(waitforlongcam());
			print("troggered ppmg");
		}
		// The finish counts only while Motorcycle_Controller.crash is false.
		if(col.gameObject.tag=="Finish" && !Motorcycle_Controller.crash)
		{
			GameObject.Find("body trigger").GetComponent<BoxCollider>().enabled=false;
			StartCoroutine(waitactivetrigger(5f));
			
		}
		if(col.gameObject.tag=="Savepoint1")
		{
	   savepos=col.gameObject.transform.position;
		}
		if(col.gameObject.tag=="Helpfinish")
		{
			Invoke ("Gotolevel1", 1);
			Editortarget.isreset=true;
			iTween.FadeTo(GameObject.Find("Alpha"), iTween.Hash("alpha",1, "time", .5, "delay", .01,"easetype","easeInExpo"));
			GameObject.Find("Controls").transform.position=new Vector3(10,0,0);

		}
		if(col.gameObject.name=="Boost")
		{
			Editortarget.isboost=true;
			iTween.MoveTo(GameObject.Find("Accelhelp"), iTween.Hash("y",-1.5f, "time", .5f, "delay", .5,"easeType","easeInExpo"));
			iTween.MoveTo(GameObject.Find("Brakehelp"), iTween.Hash("y",-1.5f, "time", .5f, "delay", .5,"easeType","easeInExpo"));
			iTween.MoveTo(GameObject.Find("Lefthelp"), iTween.Hash("y",-1.5f, "time", .5f, "delay", .5,"easeType","easeInExpo"));
			iTween.MoveTo(GameObject.Find("Righthelp"), iTween.Hash("y",-1.5f, "time", .5f, "delay", .5,"easeType","easeInExpo"));
		}

	}


	/// <summary>
	/// Normal time is restored at the start outside LEVEL_USERS, and always again once the wait
	/// ends. WaitForSeconds uses scaled time, so a timeScale of zero would stall it.
	/// </summary>
	IEnumerator waitactivetrigger(float sec)
	{   if(Application.loadedLevelName!= "LEVEL_USERS")
	  {
		Time.timeScale=1;
	      }
		yield return new WaitForSeconds(sec);
		istriggered=false;
		Time.timeScale=1;
	}
	IEnumerator waitforlongcam()
	{
		islongview=true;
		yield return new WaitForSeconds(3);
		islongview=false;
	}

	void OnCollisionStay(Collision col)
	{
		// isground tracks Ground contact. Leaving any Ground collider clears it, even while
		// another Ground collider is still touched.
		if(col.gameObject.tag=="Ground")
		{
			isground=true;
		}
		
		
	}
	void OnCollisionExit(Collision col)
	{
		if(col.gameObject.tag=="Ground")
		{
			isground=false;
		}
		
		
	}

	void Gotolevel1()
	{  
		Application.LoadLevel("LEVEL1");
		CancelInvoke("Gotolevel1");

	}
}
