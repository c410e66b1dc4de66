/*
 * On start, appends "a_" and the parent's name to the object's name unless the parent is
 * NewLevelComplete, then passes the name to GUIItils.FindAndFit.
 */
using UnityEngine;
public class fittext : MonoBehaviour {

	private GUITexture fittedTexture;
	void Start () 
	{
		if(transform.parent != null && transform.parent.name != "NewLevelComplete")
			name = name + "a_" + transform.parent.name;
		
		fittedTexture = GUIItils.FindAndFit(name);
	}

}
