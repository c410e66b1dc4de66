using UnityEngine;

public class loadObj : MonoBehaviour 
{
	public static int loadStep = 0;
	public GameObject[] myobj;
	// Use this for initialization
	void Start () {
		// The count is static, so it is reset here or a reloaded scene would skip the camera.
		loadStep = 0;
		Invoke("LoadThings" , 0.3f);
	}
	
	void LoadThings()
	{
		Debug.Log(loadStep + " :");
		// The camera from Resources always loads first; scene objects then follow 0.1 s apart.
		if(loadStep == 0)
		{
			GameObject go = new GameObject();
			go = Instantiate(Resources.Load("Camera" , typeof(GameObject))) as GameObject;
			loadStep ++;
			Invoke("LoadThings" , 0.2f);
		}
		else
		{
			GameObject go =new GameObject();
			// loadStep is one ahead of the array index because step zero was the camera.
			go = Instantiate(myobj[loadStep-1]);
			loadStep ++;
			// Stops once every entry has been spawned.
			if(loadStep <= myobj.Length)
				Invoke("LoadThings" , 0.1f);
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
