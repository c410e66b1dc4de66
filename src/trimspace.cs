using UnityEngine;
using UnityEngine.UI;

public class trimspace : MonoBehaviour {
	public string Str1="I am legend";
	string strv;
	char[] chartrim=new char[1];
	// Use this for initialization
	void Start () {
		chartrim[0] = ' ';  // SPACE
		Str1 = Str1.Replace (" ", string.Empty);
		strv=Str1;
		print (string.Empty+strv);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
