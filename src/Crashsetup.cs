/*
 * Sets up a level scene: it applies the theme's fog, skybox and theme object and loads the level
 * objects. It then moves the object named Crash 30 units below the lowest default-layer object
 * under y = -6. Each frame a raised crash flag enables the Levelfail component, and resetBikea
 * respawns the bike from Resources.
 */
using UnityEngine;
using System.Collections;

public class Crashsetup : MonoBehaviour {

	void Start ()
	{
		MoveCamera.Gamestarted = true;
		mee = this;
		if(LevelParser.mee)
		{
			RenderSettings.fogColor = themeFogColor [Menu.skyboxnumber];
			RenderSettings.skybox = skybox[Menu.skyboxnumber];
			
			
			ChangeThemeTo (Menu.skyboxnumber);
			RenderSettings.fog = true;
		}

		print ("Level_User Menu.skyboxnumber" + Menu.skyboxnumber);

		LevelParser.loadMyObjectsAfterSceneLoad();

		objects  = FindObjectsOfType<GameObject>();
	
		dummyBike = GameObject.Find("Playerpos");
	
		originalBike = GameObject.Find("modified_arj5_3_orgnew(Clone)");
	      
		// Only layer-0 objects below y = -6 count; Lowestvaluey starts at 0, so if none qualify,
		// Crash ends up at y = -30.
		for (i = 0; i < objects.Length; i++)
		{
			if (objects[i].gameObject.layer == 0)
			{
				if (objects[i].gameObject.transform.position.y < -6)
				{
					if (objects[i].gameObject.transform.position.y < 0)
					{
						if (Lowestvaluey > objects[i].gameObject.transform.position.y)
						{
							Lowestvaluey = objects[i].gameObject.transform.position.y;
						}
					}
				}
			}
		}
      
		Lowestvalue();
	}
   
	void Awake()
	{
	}

	void Lowestvalue()
	{

		GameObject.Find("Crash").transform.position = new Vector3(GameObject.Find("Crash").transform.position.x,Lowestvaluey - 30,GameObject.Find("Crash").transform.position.z);
	}
   
	void Update()
	{
		if(Motorcycle_Controller.crash == true)
		{
			((Levelfail)GameObject.Find("Levelfail").GetComponent(typeof(Levelfail))).enabled = true;
			// Clearing the flag means Levelfail is enabled once for each crash.
			Motorcycle_Controller.crash = false;
		}
	}
    
    public IEnumerator resetBikea()
	{
        yield return new WaitForSeconds(0.1f);
  
		Destroy(originalBike);
        
		originalBike = Instantiate(Resources.Load("modified_arj5_3_orgnew")) as GameObject;
        // The new bike goes to the saved point when one exists, and otherwise to the Playerpos
        // marker.
        if(tireCamSwitch.savedPoint)
        {
            originalBike.transform.position = tireCamSwitch.bikeposNew;
        }
        else
        {
            originalBike.transform.position = dummyBike.transform.position;
        }
    
        

	}
    
    GameObject[] objects;
    float[] temp1;
    int i;
    GameObject originalBike;
    GameObject dummyBike;
    public Material[] skybox;
    public Color[] themeFogColor;
    public GameObject NewlevelCompletesetup;
    public static  Crashsetup mee;
    float Lowestvaluey;
    
   /// <summary>
   /// Every theme is turned off first, so only themes[val] stays active.
   /// </summary>
   public void ChangeThemeTo(int val)
    {
        for (int i = 0; i < themes.Length; i++)
        {
            themes[i].SetActive(false);
        }
        themes[val].SetActive(true);
    }
    public GameObject[] themes;


}
