/*
 * Countdown popup: Start scales each button in from zero, 0.2 s after the previous one, so the
 * fourth starts at 0.6 s. ShowBar refills RoundBar and starts a countdown; Update drains 0.005 per
 * frame, about 200 frames, then hides the object. ShowVideo stops it.
 */
using UnityEngine;
using UnityEngine.UI;

public class watchvideo : MonoBehaviour {

	public GameObject[] AllButtons;
	public bool watch_video;
	public Image RoundBar;
	public static GameObject Ship;
	public static Vector3 ShipPosi;
	public static Quaternion ShipRot;

	public static watchvideo Instance;

	bool ispopupOpen;
	float fillamount=1;

	void Awake(){
		Instance = this;
	}

	void OnEnable(){

	}

	// Use this for initialization
	void Start () {
	
		for (int i=0; i<AllButtons.Length; i++) {
			iTween.ScaleFrom(AllButtons[i],iTween.Hash("x",0,"y",0,"time",0.3,"delay",0.2*i,"easetype",iTween.EaseType.linear));
		}

	}

	public void ShowBar(){

		fillamount=1f;
		ispopupOpen=true;
	}

	public void ShowVideo(){
		ispopupOpen=false;

	}

	// Update is called once per frame
	void Update () {

		
		if (ispopupOpen) {
			fillamount-=0.005f;
			if (fillamount>0) {
				RoundBar.fillAmount=fillamount;
			}
			else{
				CloseThePage ();
			}
		}
	}


	public void CloseThePage(){
		this.gameObject.SetActive (false);
	}




}
