/*
 * Builds buttons for downloaded levels. setDownloadedItems splits the "ulevelss" PlayerPrefs
 * string on underscores and creates one Downloadlevelsicon tile per piece under
 * downloadbuttonsholder, passing the piece as the tile's level name. Start sets the static mee.
 */
using UnityEngine;

public class downloadlevelsscroll : MonoBehaviour
{
	
	public GameObject downloadbuttonsholder;
	private GUITexture hitareaforbuttons;
	private int count;
	public Texture[] aa = null;
	
	public static downloadlevelsscroll mee;
	
	public float alphaa = 1f;
	
	private int newCount = 1;
	
	
	
	// Use this for initialization
	void Start () {
		mee = this;
	}
	
	public void setDownloadedItems()
	{
		string[] result = PlayerPrefs.GetString("ulevelss").Split(new char[] { '_' });
		print("user player pref=="+PlayerPrefs.GetString("ulevelss"));
		// No entry is skipped here, so an empty stored string still yields one tile with an empty
		// name. Tiles are spaced 1/5.3 apart in x.
		for(int i= 0;i<result.Length;i++)
		{
			
			var go = Instantiate(Resources.Load("Downloadlevelsicon"),new Vector3(0.01f+(i)/5.3f, 0.01f , 1), Quaternion.identity) as GameObject;
			
			go.name = "tile" + (i+1);
			go.transform.parent=downloadbuttonsholder.transform;
			
			
			go.GetComponent<prevDonloaded>().levelName =  result[i];
		}
	}
	// Update is called once per frame
	void Update () {
		
	}
}
