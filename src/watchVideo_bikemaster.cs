/*
 * Reward-video popup that scales its panel in from zero with an elastic ease whenever it is
 * enabled, taking the static _instance if none is set. Watchvideo_ad requests a WatchToResume
 * reward video and blocks the button for 3 seconds. close_pop hides the popup and, unless Replay
 * set FromwatchVideo, resets GameController's savepoint and fail count and reports the level as
 * failed; Replay reloads the scene and schedules close_pop one second later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class watchVideo_bikemaster : MonoBehaviour {
	public static watchVideo_bikemaster _instance;

	public GameObject mg_WatchVideoPopUp;
	bool FromwatchVideo;
	float val=100;
	void OnEnable(){

		if (_instance==null) {
			_instance=this;
		}
		Time.timeScale = 1;
		MotorBikeRacing ();
	}


	void OnDisable(){
		if (_instance!=null) {
			// Clears the static reference whichever instance holds it.
			_instance=null;
		}
	}



	public void Watchvideo_ad(Button _btn){
		_btn.interactable = false;
		BtnAct_AdsRelated.myScript.Call_RewardVideo (RewardType.WatchToResume);
		StartCoroutine (Enablebutton (_btn));
	}
	IEnumerator Enablebutton(Button _btn){
		yield return new WaitForSeconds (3);
		_btn.interactable = true;
	}
	public void close_pop(){
		this.gameObject.SetActive (false);
		Time.timeScale = 1f;

		print (FromwatchVideo + "FromwatchVideo");
		if (!FromwatchVideo) {
			GameController.savepoint=Vector3.one;
			print (FromwatchVideo + " a FromwatchVideo");
			GameController.CameInfailCount=0;
			GameController.Instance.levelFailed ();
		}
	}

	public void Replay(){
		Time.timeScale = 1;
		FromwatchVideo=true;
		Application.LoadLevel(Application.loadedLevel);
		Invoke("close_pop",1f);
	}
	private void OldTween(){
	}
	//new Bike Tweenes
	private void MotorBikeRacing(){
		iTween.ScaleFrom(mg_WatchVideoPopUp,iTween.Hash("scale",Vector3.zero,"time",1,"delay",0.15f,"easetype",iTween.EaseType.easeOutElastic));
	}
}
