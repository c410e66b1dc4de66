/*
 * Builds buttons for the player's created levels. setCreatedItems reads an underscore-separated
 * list of names from PlayerPrefs, instantiates one Createlvlgroup prefab per entry under
 * createbuttonsholder, and hands each prefab its name. Start publishes the instance as the static
 * mee.
 */
using UnityEngine;

public class createlevelsscroll : MonoBehaviour
{
	private GameObject[] Tiles = new GameObject[20];
	
	public GameObject createbuttonsholder;
	private GUITexture hitareaforbuttons;
	private int count;
	public Texture[] aaa = null;

	public float alphaa = 1f;

	private int newCount = 1;
	public static createlevelsscroll mee;
	
	// Use this for initialization
	void Start () {
		mee = this;
	}
	
	public void setCreatedItems()
	{
		string currentLevels = PlayerPrefs.GetString("createulevels");
		print("creating previous level box Items"+PlayerPrefs.GetString("createulevels"));
		string[] result = currentLevels.Split(new char[] { '_' });
		
		foreach(string s in result)
		{
		}
		for(int i= 0;i<result.Length;i++)
		{
			// Entries of two characters or fewer get no tile. This includes the empty pieces from
			// leading, trailing or doubled underscores. The index i still advances, so the skipped
			// entries leave gaps in the row.
			if(result[i].Length>2)
			{
				
				// Tiles are placed at x = 0.01 + i/5.3: index 0 sits at 0.01 and index 2 at about
				// 0.387.
				var go = Instantiate(Resources.Load("Createlvlgroup"),new Vector3(0.01f+(i)/5.3f, 0.01f , 1), Quaternion.identity) as GameObject;
				
				go.name = "tile" + (i+1);
				go.transform.parent=createbuttonsholder.transform;
				print(go+"ffff"+result[i]+"iteams");
				go.GetComponent<prevCreated>().levelName =  result[i];
			}
		}
	}
	// Update is called once per frame
	void Update () {
		
	}
}
