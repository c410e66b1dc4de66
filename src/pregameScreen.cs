/*
 * Waits two seconds after starting, then loads the gameConfigs scene.
 */
using UnityEngine;


public class pregameScreen : MonoBehaviour {


	// Use this for initialization
	void Start () 
	{
		Invoke("startConfigs",2f);
	}
	
	void startConfigs ()
    {
        Application.LoadLevel("gameConfigs");
    }
    
}
