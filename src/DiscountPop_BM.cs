/*
 * Animates a popup's pieces in on every enable and offers calls to hide it, show it, switch to the
 * bike menu or set its message. The first group drops from 1000 units above, the second grows from
 * zero scale, and the third fades in.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class DiscountPop_BM : MonoBehaviour {

	public Menu_BikeMaster menuScriptRef;
	public GameObject[] objectsType1;
	public GameObject[] objectsType2;
	public GameObject[] objectsType3;
	public Text dynmaicText;

	private float val = 1000;
	
	void Start ()
	{}

	void OnEnable()
	{
		foreach (GameObject obj in objectsType1) {
			iTween.Stop(obj);
			iTween.MoveFrom(obj, iTween.Hash("y",obj.transform.position.y+val,"time",1.5f,"delay",0.0f));
		}
		
		float delayCtr = 0.5f;
		// Starts at 0.5 s and adds 0.2 s per object, giving delays of 0.5, 0.7 and 0.9 s for three
		// objects.
		foreach (GameObject obj in objectsType2) {
			iTween.Stop(obj);
			iTween.ScaleFrom(obj, iTween.Hash("Scale",Vector3.zero,"time",1.0f,"delay",delayCtr));
			delayCtr +=0.2f;
		}
		
		foreach (GameObject obj in objectsType3) {
			iTween.Stop(obj);
			iTween.FadeFrom(obj, iTween.Hash("a",0,"time",1.0f));
		}
	}
	
	public void Close()
	{
		gameObject.SetActive(false);	
	}
	
	public void Open()
	{
		gameObject.SetActive(true);
	}
	
	public void OpenMenu()
	{
		Close();
		menuScriptRef.Open(0.0f);
	}
	
	public void BuyIt()
	{
	}

	public void AssignText(string str = "Share to support")
	{
		dynmaicText.text = str;
	}
}
