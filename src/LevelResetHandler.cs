/*
 * Keeps one handler reachable through a static reference. ResetAllObject returns every listed
 * obstacle to its stored pose, in array order.
 */
using UnityEngine;

public class LevelResetHandler : MonoBehaviour 
{
	public static LevelResetHandler instance;
	public ResetDynamicObstacleAtRetry[] script_resetObstacle;
	
	void OnEnable ()
	{
		if(instance == null)
		{
			instance = this;
		}
	}
	
	void OnDisable ()
	{		
		if(instance!=null)
		{					
			instance = null;
		}
	}	
	public void ResetAllObject ()
	{
		for (int i = 0; i < script_resetObstacle.Length; i++) 
		{
			script_resetObstacle[i].ResetValue();
		}
	}
}
