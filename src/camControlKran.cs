/*
 * Caches the main camera's GUILayer on start; Update does nothing, so the other fields are not
 * read here.
 */
using UnityEngine;

public class camControlKran : MonoBehaviour 
{
	private Vector3 dragOrigin;
	private GUILayer guiLayer;
	private Touch touch;
	public static bool canMoveCam=false;
	bool cantMove;
	public float dragSpeed = 2;
	
	void Start()
	{
		guiLayer = Camera.main.GetComponent<GUILayer>();
	}
	
	
	void Update() 
	{

	}
	
}
