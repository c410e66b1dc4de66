/*
 * Prepares the level scene. Awake picks a skybox from the current level number and removes any
 * level object left in the scene; Start then builds the new level under LevelLoader's level
 * holder. The new instance is given the same name that DeletingOldLevel searches for, so the next
 * load can find and remove it. Multiplayer loads the first level of the selected world and also
 * sets the finish point and course length on BikeUpgrade. Single player loads the last played
 * level if it is unlocked.
 */
using UnityEngine;

public class Skybox_Handler : MonoBehaviour
{
	public Material skybox_waterRock;
	public Material skybox_forest;
	public Material skybox_desert;
	public Material skybox_bonus;
	GameObject multiPlayerLevel;
	int SelectedLevel;
	int UnlockedLevels;
void Awake()
	{
		// The stored number is zero-based, so level number 4 selects case 5, the bonus sky.
		// Numbers outside 1 to 15 keep the current skybox.
		switch(StaticVariables_m.CurrentLevelNo+1)
		{
		case 1:
			RenderSettings.skybox=skybox_waterRock;
			break;
		case 2:
			RenderSettings.skybox=skybox_waterRock;
			break;
		case 3:
			RenderSettings.skybox=skybox_waterRock;
			break;
		case 4:
			RenderSettings.skybox=skybox_waterRock;
			break;
		case 5:
			RenderSettings.skybox=skybox_bonus;
			break;
		case 6:
			RenderSettings.skybox=skybox_waterRock;
			break;
		case 7:
			RenderSettings.skybox=skybox_forest;
			break;
		case 8:
			RenderSettings.skybox=skybox_forest;
			break;
		case 9:
			RenderSettings.skybox=skybox_waterRock;
			break;
		case 10:
			RenderSettings.skybox=skybox_bonus;
			break;
		case 11:
			RenderSettings.skybox=skybox_forest;
			break;
		case 12:
			RenderSettings.skybox=skybox_forest;
			break;
		case 13:
			RenderSettings.skybox=skybox_waterRock;
			break;
		case 14:
			RenderSettings.skybox=skybox_waterRock;
			break;
		case 15:
			RenderSettings.skybox=skybox_waterRock;
			break;
		}
		DeletingOldLevel();
	}
	public void DeletingOldLevel ()
	{
		// GameObject.Find only sees active objects, and Destroy takes effect at the end of the
		// frame.
		GameObject go = GameObject.Find ("MotoBikeRacing_Levels");
		if (go != null)
		{
			Debug.LogError("DELETE LEVELS NOW---");
			Destroy(go);
		}
	}
	// Use this for initialization
	void Start ()
	{
		InstantiateLevel ();
	}
	void InstantiateLevel()
	{	
		if(Menu_BikeMaster.IsMultiPlayer)
		{
			// Multiplayer world lists start at world number 3, so selectedWorld 3 reads index 0,
			// and selectedWorld must be at least 3.
			multiPlayerLevel= Instantiate(LevelLoader.myScript.LevelObj.GetComponent<Levls_obj>().MultiPlayerWorldList[SelectWorld_BM.selectedWorld-3].Levels[0].Level);
			multiPlayerLevel.SetActive(true);
			multiPlayerLevel.transform.parent = LevelLoader.myScript.LevelObj.transform;
			multiPlayerLevel.name = "MotoBikeRacing_Levels";
			RenderSettings.skybox = LevelLoader.myScript.LevelObj.GetComponent<Levls_obj>().MultiPlayerWorldList[SelectWorld_BM.selectedWorld-3].Levels[0].SkyBox;
			Debug.Log("Loaded level: "+multiPlayerLevel);
			BikeUpgrade.Instance.FinalPosition = multiPlayerLevel.GetComponentInChildren<LevelFinishTrigger>().transform.position;
			// Course length is the x gap only: a start x of 10 and a finish x of 260 give 250.
			BikeUpgrade.Instance.distance = Mathf.Abs(BikeUpgrade.Instance.StartPosition.x - BikeUpgrade.Instance.FinalPosition.x);
		}
		else
		{
			DeletingOldLevel ();
		if(PlayerPrefs.HasKey(StaticVariables_m.LastPlayedLevel))
		{
			SelectedLevel =PlayerPrefs.GetInt(StaticVariables_m.LastPlayedLevel);
		}
		else
		{
			SelectedLevel=0;
		}
		print("Loading Level    "+SelectedLevel);
		UnlockedLevels = PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked, 1);
		// With the default unlocked count of 1, levels 0 and 1 can load. A higher saved level
		// loads nothing unless a daily challenge is running.
		if(SelectedLevel<=UnlockedLevels || DailyChallangePage_BM.isDailyChalLevelPlaying){
			print("Level Number is :  "+SelectedLevel);
			Menu_BikeMaster.instance.MyLevel_prefab = Instantiate(LevelLoader.myScript.LevelObj.GetComponent<Levls_obj>().Levelsdata[SelectedLevel]);
			Menu_BikeMaster.instance.MyLevel_prefab.SetActive(true);
			Menu_BikeMaster.instance.MyLevel_prefab.transform.parent = LevelLoader.myScript.LevelObj.transform;
			Menu_BikeMaster.instance.MyLevel_prefab.name = "MotoBikeRacing_Levels";	
			}
		}
	}
}
