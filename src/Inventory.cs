/*
 * Spawns a chosen inventory object into the world where the mouse points. creatObject casts a ray
 * from the main camera through the cursor and stores a point 28 units along it in the static point
 * field. It then applies tutorial gating, which may swap the name for one that matches nothing.
 * Next it loads every resource whose name contains the requested name and hands each to
 * ApplyRtController for naming, placing and registering with the editing controller. Finally it
 * makes each new object's physics children kinematic and adds them to the shared static list.
 */
using UnityEngine;
using System.Collections.Generic;


public class Inventory : MonoBehaviour {
	
	int totalObjs;
	public static Vector2 point;
	public Sprite[] ObjImages = new Sprite[30];
	Ray ray;
	GameObject scenario1;
	GameObject scenario2;
	Transform bikeBody;
	
	/// <summary>
	/// Because it is static, it is shared across all instances and survives scene loads; it
	/// collects every child with a Rigidbody2D from every object created.
	/// </summary>
	public static List<GameObject>rigidbodylist=new List<GameObject>();
	public static GameObject conformationPage;
    GameObject inv_Object;
	 
	public static bool IsTestingModeEnabled;

    GameObject rtc;
	
	public List<GameObject>rigidbodylist_check=new List<GameObject>();
	// Use this for initialization
	
	void Start () {

        Debug.Log("in the inventory arj");

	   MoveCamera.Gamestarted=true;

        // Both lists are cleared here, since the static one would otherwise still hold objects
        // from an earlier scene.
        rigidbodylist.Clear();
		rigidbodylist_check.Clear();
		
		conformationPage = GameObject.Find("conformationPage");
		
		
			

				
		scenario1=GameObject.Find("scenario");
		scenario2=GameObject.Find("scenario2");


	}
	/// <summary>
	/// Called by InventoryList.createSelectedObject with the name chosen in the inventory bar.
	/// </summary>
	public void creatObject(string name){
					
        GameObject.Find("Soundmanager").SendMessage("Checksound",4);
       
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		// The spawn point is 28 world units along the camera ray; ApplyRtController later sets its
		// z to 0.
		point=ray.origin + (ray.direction * 28);

        print("Obj to create :: " + name);

        // In help mode every creation advances the help sequence one step.
        if (Tutorialhelp.Obj && Tutorialhelp.HelpMode)
        {
            Tutorialhelp.Helpcount++;
            Tutorialhelp.Obj.Nexthelp();
        }

        // Looked up before the creation loop because ApplyRtController moves this object onto each
        // new instance.
        rtc = GameObject.Find("RTControllers");
        // In tutorial mode only the expected object for the current step is accepted: step 0
        // accepts ObjecttoSelect[0], step 4 ObjecttoSelect[1] and step 7 ObjecttoSelect[2]. The
        // first two also advance HelpCount and set the popup to allTextures at the new count, and
        // all three hide the GUITextures under Playarecontrols.
        if (TutorialCheck.inTutorialMoode)
        {
            if (TutorialCheck.HelpCount == 0 && TutorialCheck.ObjecttoSelect[0] == name)
            {
               
                name = TutorialCheck.ObjecttoSelect[0] ;
                TutorialCheck.HelpCount++;
                TutorialCheck.mee.MainPopUp.texture = TutorialCheck.mee.allTextures[TutorialCheck.HelpCount];

                TutorialCheck.mee.helpArrow.GetComponent<GUITexture>().enabled = true;
                TutorialCheck.mee.helpArrow.transform.position = new Vector3(0.542f, 0.62f, 0);

                TutorialCheck.mee.helpArrow.GetComponent<GUITexture>().texture = TutorialCheck.mee.Arrowdirection[2];

                foreach (Transform child in GameObject.Find("Playarecontrols").transform)
                {
                    child.GetComponent<GUITexture>().enabled = false;
                }

            }

          else   if (TutorialCheck.HelpCount == 4 && TutorialCheck.ObjecttoSelect[1] == name)
            {
                TutorialCheck.mee.helpArrow.enabled = true; 
                 TutorialCheck.mee.helpArrow.transform.position = new Vector3(0.87f, 0.3f, 0f);


                name = TutorialCheck.ObjecttoSelect[1];
                TutorialCheck.mee.planess[0].SetActive(false);
                TutorialCheck.mee.planess[1].SetActive(true);
                TutorialCheck.HelpCount++;
                TutorialCheck.mee.MainPopUp.texture = TutorialCheck.mee.allTextures[TutorialCheck.HelpCount];
                foreach (Transform child in GameObject.Find("Playarecontrols").transform)
                {
                    child.GetComponent<GUITexture>().enabled = false;
                }
            }
            else if (TutorialCheck.HelpCount == 7 && TutorialCheck.ObjecttoSelect[2] == name)
            {
                TutorialCheck.mee.helpArrow.GetComponent<GUITexture>().texture = TutorialCheck.mee.Arrowdirection[1];
                TutorialCheck.mee.helpArrow.transform.position = new Vector3(0.6f, 0.5f, 0);
                name = TutorialCheck.ObjecttoSelect[2];
                TutorialCheck.mee.planess[1].SetActive(false);
                TutorialCheck.mee.planess[2].SetActive(true);
                foreach (Transform child in GameObject.Find("Playarecontrols").transform)
                {
                    child.GetComponent<GUITexture>().enabled = false;
                }
            }
            else
            {
                // No entry in objectNames contains this text, so the loop below creates nothing
                // for a wrong pick.
                name = "wrongselection";
               
            }

        
           
        }
        else
        {
            // Outside the tutorial, the GUITextures under Playarecontrols are hidden every time an
            // object is created.
            foreach (Transform child in GameObject.Find("Playarecontrols").transform)
            {
                child.GetComponent<GUITexture>().enabled = false;
            }
           
        }
      
        for (int i = 0; i < InventoryList.objectNames.Length; i++)
        {


            // Matching is by substring, so one name can create several objects: a name of "Up"
            // would load Up1, Up2 and Up4, each renamed "Up".
            if (InventoryList.objectNames[i].Contains(name))
            {
                inv_Object = Instantiate(Resources.Load("OBJECTS/" + InventoryList.objectNames[i])) as GameObject;
            
                ApplyRtController(inv_Object, name);

                for (int b = 0; b < inv_Object.transform.childCount; b++)
                {
                    //checking for kinematic settings
                    if (inv_Object.transform.GetChild(b).GetComponent<Rigidbody2D>())
                    {
                        // Kinematic bodies are not moved by physics, so the new object's parts
                        // stay where they are placed.
                        inv_Object.transform.GetChild(b).GetComponent<Rigidbody2D>().isKinematic = true;
                        rigidbodylist.Add(inv_Object.transform.GetChild(b).gameObject);
                    }
                }

                // After this assignment both fields refer to the same list object, so later
                // additions to the static list show up here too.
                rigidbodylist_check = rigidbodylist;
            }

    }
	}

    /// <summary>
    /// Names the instance after the requested name rather than its resource name, places it at
    /// point with z 0, tags it and adds it to the MainView and RTController lists. It also makes
    /// the object the selected, highlighted and held one, and moves the RTControllers object onto
    /// it.
    /// </summary>
    void ApplyRtController(GameObject inv_Object, string _name)
    {
        inv_Object.name = _name;
        inv_Object.transform.position = new Vector3(point.x, point.y, 0);
        inv_Object.tag = "Inventory";
        MainView.allobjs.Add(inv_Object);
        rtc.transform.position = inv_Object.transform.position;
        RTController.InventortList.Add(inv_Object);
        RTController.selectedObject = inv_Object;
        RTController.highLightedObject = inv_Object;
        RTController.objHolded = inv_Object;
    }
}
