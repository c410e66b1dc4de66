using UnityEngine;

/// <summary>
/// Pans the main camera by mouse or single-touch drag, then lets it coast with decaying speed,
/// clamped between XLimit..XMaxLimt and YLimit..YMaxLimt.
/// </summary>
public class RTCameraController : MonoBehaviour
{
    bool mouseDown;
    float initx, currentx, currenty, inity, xdiff, ydiff, XoutSpeed, YoutSpeed;
    public float XLimit;
    float XMaxLimt;
    public float YLimit = -10;
    float YMaxLimt = 80;
    public static RTCameraController me = null;
    Camera camera;
    bool cameraSliderOn = true;
    float moveOffset = 0.03f;
    public float perspectiveZoomSpeed = 0.5f;
    public float orthoZoomSpeed = 0.5f;



    /// <summary>
    /// Setting this resets all drag and coast state and rebases the start point on the current
    /// pointer, so the first frame after re-enabling produces no jump.
    /// </summary>
    public bool cameraSliderOnn
    {
        set
        {
            XoutSpeed = YoutSpeed = 0; // If user stopped moving clear all the int values
            xdiff = ydiff = 0;
            initx = inity = 0;

			initx = currentx = Input.mousePosition.x;
			inity = currenty = Input.mousePosition.y;
            cameraSliderOn = value;
        }
    }

    void Start()
    {
        me = this;
        // The right-hand limit is read one second after Start from the "LevelComplete_End" object;
        // until then XMaxLimt stays 0 and clamps X to at most 0.
        Invoke("SetXMaxLimit",1f);
    }
    void SetXMaxLimit()
    {
        XMaxLimt = GameObject.Find("LevelComplete_End").transform.position.x;
    }

    public static bool CamSlide = false;

    void swipedit()
    {
         // Runs one second after the swipe step advances HelpCount, so the popup shows the texture
         // for the new step.
         TutorialCheck.mee.MainPopUp.texture = TutorialCheck.mee.allTextures[TutorialCheck.HelpCount];
        print(TutorialCheck.HelpCount + " count num");
    
    }
    // Update is called once per frame
    void Update()
    {
        // Multi-touch is left to zoom handling, so no pan or coast state changes this frame.
        if (Input.touchCount > 1) // If user is using zoom in and zoom out don't do anything
            return;
        if (Input.GetMouseButtonDown(0))
        {
            // A press only starts a drag outside test mode and while not paused.
            if (!MainView.nowinTestMode && !Editortarget.ispaused)
            {
                mouseDown = true;
                initx = Input.mousePosition.x;
                inity = Input.mousePosition.y;
            }
        }
        
        if (Input.GetMouseButtonUp(0) && mouseDown)
        {
            // Release of a drag turns its last per-frame delta into coast speed, e.g. a 50 px final
            // delta gives 50 * 0.03 = 1.5 world units on the next frame; a press that started no
            // drag leaves the coast alone.
            XoutSpeed = xdiff * moveOffset;
            YoutSpeed = ydiff * moveOffset; // when user is stopping take into account the last speed values to continue the movement.
            mouseDown = false;
            CamSlide = false;
        }

        if (cameraSliderOn)
        {
            if (mouseDown)
            {
                currentx = Input.mousePosition.x;
                currenty = Input.mousePosition.y;
                xdiff = currentx - initx;
                ydiff = currenty - inity;
                // The start point moves every frame, so xdiff and ydiff are per-frame deltas, not
                // totals from the press.
                initx = currentx;
                inity = currenty;
                // More than 60 px in one frame on either axis marks the drag as a slide; it is
                // cleared on release.
                if (xdiff > 60 || xdiff < -60 || ydiff > 60 || ydiff < -60)
                {
                    CamSlide = true;
                }
             
                // Drags in the left 10% of the screen, or in the top quarter while the inventory
                // is open, move nothing, leaving those areas to the UI.
                if (initx < Screen.width * 0.1f || (InventoryList.isOpen && inity > Screen.height - Screen.height * 0.25f))
                {
                    return;
                }

                // Camera moves opposite to the finger, so content follows the drag.
                float targetX = Camera.main.transform.position.x - xdiff * moveOffset;
                if (targetX > XLimit) // This code in here is to make sure the Camera is not going to negative sides.
                {
                    Camera.main.transform.position -= new Vector3(xdiff * moveOffset, 0, 0);
                    // Tutorial step 3 completes on the first successful horizontal pan; HelpCount
                    // moves to 4 and the popup updates a second later.
                    if (TutorialCheck.inTutorialMoode && TutorialCheck.HelpCount == 3)
                    {
                        TutorialCheck.mee.helpArrow.gameObject.GetComponent<GUITexture>().enabled = true;
                        TutorialCheck.mee.helpArrow.gameObject.transform.position = new Vector3(0.27f, 0.71f, 0);
                        TutorialCheck.HelpCount++;
                    Invoke("swipedit", 1f);
                    }
                }
                else
                {
                    Camera.main.transform.position = new Vector3(XLimit, Camera.main.transform.position.y, Camera.main.transform.position.z);
                }
                // Tested against the target, not the moved position, so a drag past the right end
                // snaps straight to XMaxLimt.
                if (targetX > XMaxLimt)
                {
                    Camera.main.transform.position = new Vector3(XMaxLimt, Camera.main.transform.position.y, Camera.main.transform.position.z);
                }

                // Vertical drag is clamped only below; the upper limit YMaxLimt is enforced only
                // while coasting.
                if (Camera.main.transform.position.y - ydiff * moveOffset > YLimit) // This code in here is to make sure the Camera is not going to negative sides.
                {
                    Camera.main.transform.position -= new Vector3(0, ydiff * moveOffset, 0);
                }
                else
                {
                    Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, YLimit, Camera.main.transform.position.z);
                }
            }
            else
            {
                // The same screen regions that block dragging also freeze coasting, since initx
                // and inity keep the last pointer position.
                if (initx < Screen.width * 0.1f || (InventoryList.isOpen && inity > Screen.height - Screen.height * 0.25f))
                {
                    return;
                }
                Camera.main.transform.position -= new Vector3(XoutSpeed, 0, 0);
                // Speed decays by 10% per frame, e.g. 1.5 becomes 1.35, then 1.215, so the camera
                // glides to a stop frame-rate dependently.
                XoutSpeed *= 0.9f; // Camera is Slow down while moving to a stop

                Camera.main.transform.position -= new Vector3(0, YoutSpeed, 0);
                YoutSpeed *= 0.9f; // Camera is Slow down while moving to a stop

                // In test mode the vertical clamps are skipped and the camera may coast past them.
                if (Camera.main.transform.position.y < YLimit && !MainView.nowinTestMode)
                {
                    Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, YLimit, Camera.main.transform.position.z);
                    YoutSpeed = 0;
                }
                if (Camera.main.transform.position.y > YMaxLimt && !MainView.nowinTestMode)
                {
                    Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, YMaxLimt, Camera.main.transform.position.z);
                    YoutSpeed = 0;
                }

                // Hitting an X bound zeroes X speed so the camera does not keep pushing against
                // the edge.
                if (Camera.main.transform.position.x < XLimit) // This code in here is to make sure the Camera is not going to negative sides.
                {
                    Camera.main.transform.position = new Vector3(XLimit, Camera.main.transform.position.y, Camera.main.transform.position.z);
                    XoutSpeed = 0;
                }
                if (Camera.main.transform.position.x > XMaxLimt)
                {
                    Camera.main.transform.position = new Vector3(XMaxLimt, Camera.main.transform.position.y, Camera.main.transform.position.z);
                    XoutSpeed = 0;
                }

            }

        }

    }
}
