/*
 * Lets the player pick a placed piece by clicking it, then turn it by dragging on a rotating ring
 * or move it by dragging the piece or a translating plane, with optional snapping to a whole-unit
 * grid. Each frame, Update handles a release, then a press (a delete-box hit test and a raycast
 * against pieces in InventortList), then any rotate or translate in progress. Selection lives in
 * static fields shared with other classes. RTCameraController.me's slider is switched off while a
 * piece is grabbed and back on when the gizmo is hidden by parking it at x = -200. Tutorial steps
 * limit which pieces can be picked and advance when the gizmo is released inside set regions.
 */
using UnityEngine;
using System.Collections.Generic;

public class RTController : MonoBehaviour
{
    /// <summary>
    /// Only objects in this list can become selected when the raycast on a press hits them.
    /// </summary>
    public static List<GameObject> InventortList = new List<GameObject>();
    public static GameObject currentSelectedObject = null;
    /// <summary>
    /// A press that misses does not clear this, so rotate and translate act on the last piece that
    /// was hit.
    /// </summary>
    public static GameObject highLightedObject = null;
    public static bool ControllerOnScreen = false;
    public static GameObject selectedObject = null;
    public static bool SnapOn = false;
    /// <summary>
    /// Becomes true on a release and false again once a press gets past the bottom-strip check.
    /// </summary>
    public static bool MouseRealsedNow = false;
    /// <summary>
    /// Set when a piece is grabbed for translating; FlipObj acts on it.
    /// </summary>
    public static GameObject objHolded;

    private GameObject RTcontrollers;
    public static RTController instance;
    private bool isVisible;
    private bool isRotating;
    private bool isTranslating;
    /// <summary>
    /// Degrees added to the pointer angle so that a grabbed piece keeps its current rotation
    /// instead of jumping to the pointer's direction.
    /// </summary>
    private float rotoffset;
    /// <summary>
    /// World-space offset from the pointer to the piece centre at grab time, so the piece does not
    /// jump under the pointer.
    /// </summary>
    private Vector2 transOffset;
    private bool thisSelected;
    /// <summary>
    /// Used as the X and Y of the applied rotation; only Z follows the pointer.
    /// </summary>
    private float rotX;
    private float rotY;
    private Vector3 prevPosition;
    public Camera cameraUsing;
    Ray ray;
    RaycastHit rayinfo;
    Vector3 angleVector;
    GameObject clsoobtn;
    private Vector3[] SelectedObjectVertices;
    private Vector3 currentObjectVertices;
    private GameObject prevObject;
    private float objMinY = -5.2f;
    /// <summary>
    /// Snapped positions are rounded to whole units and then multiplied by this, so with 1 the grid
    /// step is one world unit.
    /// </summary>
    private float gridSize = 1;
    Vector3 prepos;
    /// <summary>
    /// Set to "Locked" once the help position goal is met, which stops that goal from firing a
    /// second time.
    /// </summary>
    string Poslock;
    string Rotlock;

    /// <summary>
    /// Set in OnMouseDown; its z is used as the depth when dragging with snapping on.
    /// </summary>
    Vector3 screenPoint;
    Vector3 offset;
    Vector3 scanPos;
    Vector3 curPosition;
    Vector3 curScreenPoint;
    // Use this for initialization
    void Start()
    {
        instance = this;
        // x = -200 is the parking spot used throughout to take the gizmo off screen.
        transform.position = new Vector3(-200, 0, 0);
        ControllerOnScreen = false;
    }

    /// <summary>
    /// Needs a piece to have been grabbed for translating first, since objHolded is only assigned
    /// there; mirroring is done by negating the X scale.
    /// </summary>
    public void FlipObj()
    {

        print(objHolded + " flip " + selectedObject);
        objHolded.transform.localScale = new Vector3(-objHolded.transform.localScale.x, 1f, 1f);
    }
    // Update is called once per frame
    void Update()
    {
        // Multi-touch is treated as a pinch gesture, so this frame does no selection or dragging.
        if (Input.touchCount > 1)
            return;

        if (SnapOn && selectedObject)
        {
            // Records the held piece's position at the start of the frame while snapping is on.
            prevPosition = selectedObject.transform.position;
        }
        // In test mode the gizmo stays hidden and nothing else in this frame runs, so pieces can
        // be neither picked nor dragged.
        if (MainView.nowinTestMode)
        {
            transform.position = new Vector3(-200, 0, -3);
            ControllerOnScreen = false;
            return;
        }
        if (Input.GetMouseButtonUp(0))
        {
           

            // Stops the drag sound that Checksoundloop started during rotating or translating.
            GameObject.Find("Soundmanager").SendMessage("Stopsound");

            if (isTranslating)
            {
                thisSelected = true;
            }
            // Ending both modes here means a drag lasts only while the button is held.
            isRotating = false;
            isTranslating = false;
            rotoffset = 0;
            {


                // Both planes go back to 0.3 alpha, their idle look; grabbing raises the one in
                // use to 0.8.
                GameObject g = GameObject.Find("TranslatingPlane");
                Color color = g.transform.gameObject.GetComponent<Renderer>().material.color;
                color.a = 0.3f;
                g.transform.gameObject.GetComponent<Renderer>().material.color = color;
                g = GameObject.Find("RotatingPlane");
                color = g.transform.gameObject.GetComponent<Renderer>().material.color;
                color.a = 0.3f;
                g.transform.gameObject.GetComponent<Renderer>().material.color = color;
                MouseRealsedNow = true;
            }
            if (selectedObject != null)
            {


                // Lowers Deadpoint to 5 units below any piece released beneath it, e.g. a piece at
                // y = -12 with Deadpoint -10 makes Deadpoint -17.
                if (selectedObject.transform.position.y < TutorialCheck.Deadpoint)
                {
                    TutorialCheck.Deadpoint = selectedObject.transform.position.y - 5;
                    print(selectedObject.transform.position.y + " kill point");
                }
            }

            {
                // Help position goal: the gizmo must be released with x in 20..30 and y in
                // -3.7..-3, and only once because of Poslock.
                if (Tutorialhelp.Obj)
                {
                    if (gameObject.transform.position.x >= 20)
                    {
                        if (gameObject.transform.position.x <= 30)
                        {
                            if (gameObject.transform.position.y <= -3)
                            {
                                if (gameObject.transform.position.y >= -3.7f)
                                {
                                    if (Poslock != "Locked")
                                    {
                                        Tutorialhelp.Helpcount = 3;

                                        Poslock = "Locked";
                                        print(" objectmatched  arj");

                                        // Zero scale hides the gizmo's first two children without
                                        // deactivating them.
                                        gameObject.transform.GetChild(0).transform.localScale = Vector3.zero;
                                        gameObject.transform.GetChild(1).transform.localScale = Vector3.zero;
                                        if (Tutorialhelp.Obj && Tutorialhelp.HelpMode)
                                        {
                                            Tutorialhelp.Obj.HideRTController();
                                            // Helpcount was just set to 3, so in help mode it
                                            // reaches 4 before Nexthelp runs.
                                            Tutorialhelp.Helpcount++;
                                            Tutorialhelp.Obj.Nexthelp();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (TutorialCheck.inTutorialMoode)
            {




                // Step 1: releasing the gizmo with x in 4.5..6.6 and y in -5.7..-3.4 moves to step
                // 2 and shows the arrow.
                if (TutorialCheck.HelpCount == 1)
                {
                    if (gameObject.transform.position.x >= 4.5f)
                    {
                        if (gameObject.transform.position.x <= 6.6f)
                        {
                            if (gameObject.transform.position.y <= -3.4f)
                            {
                                if (gameObject.transform.position.y >= -5.7f)
                                {

                                    TutorialCheck.HelpCount++;
                                    TutorialCheck.mee.MainPopUp.texture = TutorialCheck.mee.allTextures[TutorialCheck.HelpCount];
                                    TutorialCheck.mee.helpArrow.gameObject.GetComponent<GUITexture>().enabled = true;
                                    TutorialCheck.mee.helpArrow.gameObject.GetComponent<GUITexture>().texture = TutorialCheck.mee.Arrowdirection[0];
                                    TutorialCheck.mee.helpArrow.gameObject.transform.position = new Vector3(0.67f, 0.62f, 0);
                                    print(" objectmatched a ");


                                }
                            }
                        }
                    }
                }
                else if (TutorialCheck.HelpCount == 2)
                {

                    TutorialCheck.mee.helpArrow.gameObject.GetComponent<GUITexture>().enabled = false;
                    TutorialCheck.HelpCount++;
                    TutorialCheck.mee.MainPopUp.texture = TutorialCheck.mee.allTextures[TutorialCheck.HelpCount];

                }
                else if (TutorialCheck.HelpCount == 5)
                {
                    // Step 5: a release at x >= 25 and y <= -3.2 with the gizmo's local Z above 26
                    // degrees moves to step 6.
                    print(gameObject.transform.localEulerAngles.z);
                    if (gameObject.transform.position.x >= 25)
                    {

                        if (gameObject.transform.position.y <= -3.2f)
                        {

                            if (gameObject.transform.localEulerAngles.z > 26f)
                            {
                                print("entering  ");
                                TutorialCheck.HelpCount++;
                                TutorialCheck.mee.MainPopUp.texture = TutorialCheck.mee.allTextures[TutorialCheck.HelpCount];
                            }
                        }
                    }


                }
                else if (TutorialCheck.HelpCount == 6)
                {
                    TutorialCheck.mee.helpArrow.gameObject.GetComponent<GUITexture>().enabled = true;
                    TutorialCheck.mee.helpArrow.gameObject.transform.position = new Vector3(0.05f, 0.71f, 0);
                    TutorialCheck.mee.helpArrow.gameObject.transform.position = new Vector3(0.3f, -0.01f, 0);

                    TutorialCheck.mee.helpArrow.gameObject.GetComponent<GUITexture>().texture = TutorialCheck.mee.Arrowdirection[1];

                    TutorialCheck.HelpCount = 9;
                    TutorialCheck.mee.MainPopUp.texture = TutorialCheck.mee.allTextures[TutorialCheck.HelpCount];
                    TutorialCheck.mee.planess[2].SetActive(false);
                  
                    // Removing the piece from allobjs before Destroy keeps that list free of the
                    // destroyed object.
                    MainView.allobjs.Remove(selectedObject);
                    Destroy(selectedObject);

                    selectedObject = null;
                    currentSelectedObject = null;

                    TutorialCheck.mee.MainPopUp.texture = TutorialCheck.mee.allTextures[TutorialCheck.HelpCount];

                }
              else  if (TutorialCheck.HelpCount == 7)
                {

                    // Step 7: a release at x >= 6.5 and y <= 0 moves to step 8 and points the
                    // arrow to the right side.
                    if (gameObject.transform.position.x >= 6.5f)
                    {

                        if (gameObject.transform.position.y <= 0)
                        {


                            TutorialCheck.mee.helpArrow.gameObject.GetComponent<GUITexture>().enabled = true;
                            TutorialCheck.mee.helpArrow.gameObject.GetComponent<GUITexture>().texture = TutorialCheck.mee.Arrowdirection[0];
                            TutorialCheck.mee.helpArrow.gameObject.transform.position = new Vector3(0.9f, 0.5f, 0);


                            TutorialCheck.HelpCount++;
                            TutorialCheck.mee.MainPopUp.texture = TutorialCheck.mee.allTextures[TutorialCheck.HelpCount];

                        }
                    }


                }

            }
        }

        if (Input.GetMouseButtonDown(0))
        {

            // Screen.height / 1.15 leaves about 13% of the height, e.g. 1080 - 939.1 = 140.9 px;
            // presses in that bottom strip are ignored entirely.
            if (Input.mousePosition.y < Screen.height - Screen.height / 1.15f)
            {

               return;
          
            }

            MouseRealsedNow = false;

            //Close x Button
            float closeBoxBottom = MainView.closeBtnBox.y + Screen.height * 0.15f;
            float closeBoxRight = MainView.closeBtnBox.x + Screen.width * 0.2f;
            float pointx = Input.mousePosition.y - (Screen.height / 2.8f);
            float pointy = Input.mousePosition.y - (Screen.height / 3.3f);
            // Flips Y so it is measured from the top, matching closeBtnBox, which this code treats
            // as GUI coordinates.
            Vector2 guiMouse = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
            // The delete box runs from closeBtnBox rightwards by 20% of the width and downwards by
            // 15% of the height, e.g. 384 by 162 px on 1920x1080.
            if (Input.mousePosition.x >= MainView.closeBtnBox.x)
            {

                // The box is there only while a piece is selected, so a press there with none deletes nothing.
                if (Input.mousePosition.x <= closeBoxRight && guiMouse.y >= MainView.closeBtnBox.y && guiMouse.y <= closeBoxBottom && selectedObject != null)
                {
                    
                        
                    Debug.Log("obj check..." + Tutorialhelp.HelpNum);
                    DeleteObject();

                    // Once the help has reached step 2, deleting a piece shows help panel 1 again.
                    if (Tutorialhelp.Obj && Tutorialhelp.HelpNum >= 2)
                    {
                        Tutorialhelp.Obj.ShowHelp(1, -579 , 72,0);
                    }
                }
            }
            // The ray is built before the selection fields are cleared, but both use the same
            // pointer position.
            ray = cameraUsing.ScreenPointToRay(Input.mousePosition);

            // Outside the tutorial, and in tutorial steps other than 1, 5, 7 and 8, each press
            // clears the selection first, so a miss leaves nothing selected; in those four steps a
            // miss keeps the old selection.
            if (TutorialCheck.inTutorialMoode && TutorialCheck.HelpCount != 1 && TutorialCheck.HelpCount != 5 && TutorialCheck.HelpCount != 7 && TutorialCheck.HelpCount != 8)
            {
                currentSelectedObject = null;
                selectedObject = null;
                    Inventory.point = new Vector2(0, 0);
            
            }
            else if (!TutorialCheck.inTutorialMoode)
            {
                currentSelectedObject = null;
                selectedObject = null;
                Inventory.point = new Vector2(0, 0);

            }

            // A hit on something outside InventortList, such as a gizmo plane, selects nothing new
            // here.
            if (Physics.Raycast(ray, out rayinfo, Mathf.Infinity))
            {
                {
                    {
                        for (int i = 0; i < InventortList.Count; i++)
                        {
                            if (InventortList[i] == rayinfo.transform.gameObject )
                            {
                                currentSelectedObject = InventortList[i];

                                highLightedObject = currentSelectedObject;
                                selectedObject = currentSelectedObject;
                                    print("aaa");

                                break;
                            }
                        }
                    }
                   
                }
            }
          
                 

            

            // A miss or a hit on Plane003 or Crash hides the gizmo, lets the camera slide again
            // and re-enables every texture under Playarecontrols, except in tutorial steps 1, 5, 7
            // and 8, which ignore it.
            if (rayinfo.transform == null || rayinfo.transform.name == "Plane003" || rayinfo.transform.name == "Crash")
            {
                if (TutorialCheck.inTutorialMoode)
                {
                 if (TutorialCheck.HelpCount == 1 || TutorialCheck.HelpCount==5 || TutorialCheck.HelpCount==8 || TutorialCheck.HelpCount == 7)
                    {
                        return;
                    }
                }
                print(TutorialCheck.inTutorialMoode + " ---- " + TutorialCheck.HelpCount);

                transform.position = new Vector3(-200, 0, -3);
                ControllerOnScreen  = false;
                isRotating = false;
                isTranslating = false;
                RTCameraController.me.cameraSliderOnn = true;

                foreach (Transform t in GameObject.Find("Playarecontrols").transform)
                {
                    t.GetComponent<GUITexture>().enabled = true;

                }
            }
            else
            {

                // Tutorial gating: step 1 only accepts Curve90, step 5 only One4CircleSmall, step
                // 7 only BoxBiglThin, step 8 accepts nothing, and any other step above 1 clears
                // the selection; steps 0 and below fall through.
                if (TutorialCheck.inTutorialMoode)
                {
                    if (TutorialCheck.HelpCount == 1)
                    {
                        if (selectedObject.name != "Curve90")
                        {
                            return;
                        }
                    }
                    else
                        if (TutorialCheck.HelpCount == 5)
                    {
                        print(selectedObject.name + " aaaaaaaaaa");
                        if (selectedObject.name !="One4CircleSmall")
                        {
                            return;
                        }
                    }
                    else if (TutorialCheck.HelpCount == 7)
                    {

                        if (selectedObject.name != "BoxBiglThin")
                        {
                            
                            currentSelectedObject = null;
                            selectedObject = null;
                            return;
                        }
                    }
                    else if (TutorialCheck.HelpCount == 8)
                    {
                        return;
                    }
                    else
                        if (TutorialCheck.HelpCount > 1)
                    {

                        currentSelectedObject = null;
                        selectedObject = null;
                        return;
                    }

                }

                // Turning off camera sliding stops a piece drag from also panning the view; the
                // setter also clears any camera coast.
                RTCameraController.me.cameraSliderOnn = false;

                if (highLightedObject)
                {
                    if (rayinfo.transform.name == "RotatingPlane")  // Click on Rotating Plane
                    {
                        print("aa2");
                        selectedObject = highLightedObject;
                        Color color = rayinfo.transform.gameObject.GetComponent<Renderer>().material.color;
                        color.a = 0.8f;
                        rayinfo.transform.gameObject.GetComponent<Renderer>().material.color = color;
                        Vector3 selectedObjScreenPos = cameraUsing.WorldToScreenPoint(gameObject.transform.position);
                        Vector3 mousePos = Input.mousePosition;
                        // Pointer angle around the gizmo's screen centre, in degrees from -180 to
                        // 180.
                        float angle = Mathf.Atan2(mousePos.y - selectedObjScreenPos.y, mousePos.x - selectedObjScreenPos.x);
                        angle *= 180 / Mathf.PI;
                        float angleAdj = 0;
                        // angleAdj is the clockwise version in 0..360: pointer straight up (90)
                        // gives 270, straight down (-90) gives 90.
                        if (angle < 0)
                        {
                            angleAdj = angle * -1;
                        }
                        else
                        {
                            angleAdj = 360 - angle;
                        }
                        // On the first rotate frame angle + rotoffset works out to 360 + the
                        // piece's Z, so nothing jumps; e.g. Z 30 with the pointer at 90 gives 300,
                        // and moving the pointer to 120 then gives 420, which is 60 degrees.
                        rotoffset = angleAdj + highLightedObject.transform.eulerAngles.z;
                        ControllerOnScreen = true;
                        isRotating = true;
                    }
                    else if (rayinfo.transform == highLightedObject.transform || rayinfo.transform.name == "TranslatingPlane") // Click on object or on Translating Plane
                    {
                        // Starts the looping drag sound that the release stops.
                        GameObject.Find("Soundmanager").SendMessage("Checksoundloop", 2);
                        objHolded = selectedObject = highLightedObject;
                        // Depth from the camera to the piece, so ScreenToWorldPoint maps the
                        // pointer onto the piece's own plane.
                        float distance_to_screen = highLightedObject.transform.position.z - cameraUsing.transform.position.z;
                        Vector3 mpos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, distance_to_screen);
                        Vector3 point = cameraUsing.ScreenToWorldPoint(mpos);
                        transOffset.x  = highLightedObject.transform.position.x - point.x;
                        transOffset.y = highLightedObject.transform.position.y - point.y;
                        // Saved so that snapped dragging can skip frames in which the pointer has
                        // not moved.
                        prepos = mpos;
                        isTranslating = true;
                        // Adding the camera's angles lines the gizmo up with the piece as it is
                        // seen on screen.
                        transform.eulerAngles = highLightedObject.transform.eulerAngles + cameraUsing.transform.eulerAngles;
                        Transform TranslatingPlane = transform.Find("TranslatingPlane");
                        Color color1 = TranslatingPlane.gameObject.GetComponent<Renderer>().material.color;
                        color1.a = 0.8f;
                        TranslatingPlane.gameObject.GetComponent<Renderer>().material.color = color1;

                    ControllerOnScreen = true;



                    }
                    else
                    {
                        // A hit on something that is neither the ring, the plane nor the current
                        // piece hides a shown gizmo and gives control back to the camera.
                        if (ControllerOnScreen)
                        {
                            transform.position = new Vector3(-200, 0, -3);
                            ControllerOnScreen = false;
                            isRotating = false;
                            isTranslating = false;
                            RTCameraController.me.cameraSliderOnn = true;
                        }
                    }
                }
                else
                {
                    if (ControllerOnScreen)
                    {
                        transform.position = new Vector3(-200, 0, -3);
                        ControllerOnScreen = false;
                        isRotating = false;
                        isTranslating = false;
                        RTCameraController.me.cameraSliderOnn = true;
                    }
                }

            }
        }
        if (isRotating)
        {
            // Sent every rotating frame to keep the drag sound going.
            GameObject.Find("Soundmanager").SendMessage("Checksoundloop", 3);
            Vector3 selectedObjScreenPos = cameraUsing.WorldToScreenPoint(gameObject.transform.position);
            Vector3 mousePos = Input.mousePosition;
            float angle = Mathf.Atan2(mousePos.y - selectedObjScreenPos.y, mousePos.x - selectedObjScreenPos.x);
            angle *= 180 / Mathf.PI;
            float angleAdj = 0;
            // Maps negative angles into 0..360, e.g. -90 becomes 270, the same range used when
            // rotoffset was computed.
            if (angle < 0)
            {
                angleAdj = angle * -1;
                angle = 360 - angleAdj;
            }

            angleVector = new Vector3(rotX, rotY, angle);
            angleVector.z += rotoffset;
            // The gizmo gets the camera's angles added so it faces the view, while the piece gets
            // the plain local angles.
            gameObject.transform.eulerAngles = angleVector + cameraUsing.transform.eulerAngles;
            highLightedObject.transform.localEulerAngles = angleVector;
            if (Tutorialhelp.Obj)
            {
                Vector3 gizmoAngles = gameObject.transform.eulerAngles;
                // Help rotation goal: the gizmo's Z must fall strictly between 27 and 29 degrees.
                if (gizmoAngles.z > 27 && gizmoAngles.z < 29)
                {
                    Rotlock = "Locked";
                    Tutorialhelp.Helpcount = 2;
                }
            }
        }

        if (isTranslating)
        {


            if (TutorialCheck.inTutorialMoode)
            {
                TutorialCheck.mee.helpArrow.enabled = false;
            }

            // Below y = -2205 the gizmo is clamped, the piece is moved onto it, and the rest of
            // the frame is skipped.
            if (gameObject.transform.position.y < -2205)
            {
                gameObject.transform.position = new Vector3(gameObject.transform.position.x, -2205, gameObject.transform.position.z);
                highLightedObject.transform.position = gameObject.transform.position;

                return;
            }

            try
            {
                float distance_to_screen = highLightedObject.transform.position.z - Camera.main.transform.position.z;
                Vector3 mpos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, distance_to_screen);
                if (!SnapOn)
                {
                    Vector3 point = cameraUsing.ScreenToWorldPoint(mpos);
                    // Free drag: the pointer's world point plus the grab offset, with Z forced to
                    // 0.
                    highLightedObject.transform.position = new Vector3(transOffset.x + point.x, transOffset.y + point.y, 0);
                    gameObject.transform.position = highLightedObject.transform.position;
                }
                else
                {

                    // Snapped drag does nothing while the pointer stays where it was on the last
                    // moved frame.
                    if (prepos == mpos)
                    {
                        return;
                    }

                    curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z - cameraUsing.transform.position.z);

                    // The grab offset is added once, before rounding, so the piece lands on the grid.
                    curPosition = cameraUsing.ScreenToWorldPoint(curScreenPoint) + (Vector3)transOffset;
                    // Mathf.Round rounds halves to even, e.g. 3.4 gives 3, -1.6 gives -2 and 2.5
                    // gives 2, all with gridSize 1.
                    curPosition.x = Mathf.Round(curPosition.x) * gridSize;
                    curPosition.y = Mathf.Round(curPosition.y) * gridSize;

                    highLightedObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);
                    gameObject.transform.position = highLightedObject.transform.position;
                    prepos = mpos;
                }

            }
            catch (MissingReferenceException)
            {
                transform.position = new Vector3(-200, 0, -3);
                ControllerOnScreen = false;
                isRotating = false;
                isTranslating = false;
                RTCameraController.me.cameraSliderOnn = true;
            }
        }
    }

    /// <summary>
    /// In the tutorial only step 8 deletes, and it also advances to step 9; other tutorial steps
    /// only play the sound. Outside the tutorial selectedObject must be non-null, and
    /// currentSelectedObject is left as it was.
    /// </summary>
    public void DeleteObject()
    {

        GameObject.Find("Soundmanager").SendMessage("Checksound",1);

        
            if (TutorialCheck.inTutorialMoode)
            {
                if (TutorialCheck.HelpCount == 8)
                {
                    TutorialCheck.mee.helpArrow.gameObject.transform.position = new Vector3(0.29f, -0.01f, 0);
                    TutorialCheck.mee.helpArrow.gameObject.GetComponent<GUITexture>().texture = TutorialCheck.mee.Arrowdirection[1];

                    TutorialCheck.HelpCount++;
                    TutorialCheck.mee.MainPopUp.texture = TutorialCheck.mee.allTextures[TutorialCheck.HelpCount];
                    TutorialCheck.mee.planess[2].SetActive(false);

                    MainView.allobjs.Remove(selectedObject);
                    Destroy(selectedObject);

                    selectedObject = null;
                    currentSelectedObject = null;


                }

            }
            else
            {
                Debug.Log("remvig obj---- ") ;
                // Only direct children are checked, and those with a Rigidbody2D are removed from
                // Inventory.rigidbodylist before the piece is destroyed.
                for (int i = 0; i < selectedObject.transform.childCount; i++)
                {
                    if (selectedObject.transform.GetChild(i).GetComponent<Rigidbody2D>() != null)
                    {
                        Inventory.rigidbodylist.Remove(selectedObject.transform.GetChild(i).gameObject);
                    }
                }

                MainView.allobjs.Remove(selectedObject);
                Destroy(selectedObject);
                selectedObject = null;

            }
        
    }

    /// <summary>
    /// Stores the gizmo's screen point, whose depth snapped dragging uses.
    /// </summary>
    private void OnMouseDown()
    {
        // Unity calls this when a press lands on this object's collider, so these values describe
        // the gizmo at the moment it was pressed.
        scanPos = gameObject.transform.position;
        screenPoint = cameraUsing.WorldToScreenPoint(scanPos);
        offset = scanPos - cameraUsing.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z - cameraUsing.transform.position.z));
    }
}
