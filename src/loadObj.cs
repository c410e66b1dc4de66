using UnityEngine;

public class loadObj : MonoBehaviour 
{
	public static int aa = 0;
	public GameObject[] myobj;
	// Use this for initialization
	void Start () {
		// The count is static, so it is reset here or a reloaded scene would skip the camera.
		aa = 0;
		Invoke("LoadThings" , 0.3f);
	}
	
	void LoadThings()
	{
		Debug.Log(aa + " :");
		// The camera from Resources always loads first; scene objects then follow 0.1 s apart.
		if(aa == 0)
		{
			GameObject go = new GameObject();
			go = Instantiate(Resources.Load("Camera" , typeof(GameObject))) as GameObject;
			aa ++;
			Invoke("LoadThings" , 0.2f);
		}
		else
		{
			GameObject go =new GameObject();
			// aa is one ahead of the array index because step zero was the camera.
			go = Instantiate(myobj[aa-1]);
			aa ++;
			// Stops once every entry has been spawned.
			if(aa <= myobj.Length)
				Invoke("LoadThings" , 0.1f);
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
