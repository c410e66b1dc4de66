using UnityEngine;

public class Gotolevel : MonoBehaviour 
{
	
	public Camera Cam;
	RaycastHit hit;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetMouseButtonDown(0)) 
		{
			Ray ray = Cam.ScreenPointToRay(Input.mousePosition);
			// Only colliders within 100 units of the camera are hit.
			if(Physics.Raycast(ray,out hit,100.0f))
			{
				if(hit.transform.name.Contains ("Level"))
				{
					// The name needs digits from the sixth character on, e.g. "Level12" gives 12.
					// Anything else makes Parse throw.
					int i = System.Int32.Parse(hit.transform.name.Substring(5));
					print("i value "+i);
				}
				
			}
		}
			
	}
}
