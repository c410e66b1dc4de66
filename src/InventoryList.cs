/*
 * Runs the sliding bar of inventory buttons and turns a later click into object creation. Start
 * clones the template image for the object names, fills in sprites, names and ids half a second
 * later, hooks the theme, testing and editor events, and slides the bar open. Buttons set
 * objectNameToCreate, and InventoryObject.selectObject sets its static objectSelected flag. The
 * next left click in the lower part of the screen then calls Inventory.creatObject with that name
 * and clears the flag. Opening and closing the bar raise the static open and close events for
 * other listeners.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class InventoryList : MonoBehaviour
{
    /// <summary>
    /// Static handle to the last started instance, set in Start.
    /// </summary>
    public static InventoryList mee;
    public Image gob;
    public List<Image> items;
    public Inventory inventoryScript;
    public Scrollbar _scrollBar;

    public GameObject ListObject, ListButton, ListButton2;
    public GameObject ObjectHintText;
    public GameObject arrowBtn;

    /// <summary>
    /// Order matters: position i picks ObjImages[i] as the button sprite and becomes that button's
    /// id.
    /// </summary>
    public static string[] objectNames = {  "Long1", "Long2"
                                          ,"Long3","Up1","Up2","Up4","Pipe1","Pipe2"
                                          ,"SavePoint","Bomb1","Chain1","train bogi","Ramp10","Ramp2"
                                          ,"Container1","AnimType2","AnimType1"
                                          ,"AnimType5","AnimType4","AnimType6","BalancingTrack"
                                          ,"FallingTrack"  };
    /// <summary>
    /// Tracks whether the bar is slid open; each slide method flips or clears it so the next slide
    /// moves the right way.
    /// </summary>
    public static bool isOpen = false;
    public static string objectNameToCreate = string.Empty;
    int _clicks;
    /// <summary>
    /// Distance in local units that the bar and the second button move on each open or close.
    /// </summary>
    int slideValue = 180;
    public GameObject Bg2;

    void Start()
    {
        mee = this;
        isOpen = false;
        objectNameToCreate = string.Empty;


        // Makes one fewer clone than there are names; with 22 names that is 21 clones.
        for (int i = 0; i < objectNames.Length - 1; i++)
        {
            // create copy of "Gameobject gob", and save it into list
            Image item = Instantiate(gob);
            item.transform.SetParent(gob.transform.parent); // set parent of "Gameobject type", that is used to create mirror of game object
            item.name = gob.name + i;
            item.transform.localScale = Vector3.one;
            items.Add(item); // save created "gameobject" in list, for future use, like showing, hiding etc

        }
        // Delayed by 0.5 s, so textures and ids are filled in after the clones exist.
        Invoke("AssignTextures", 0.5f);

        // Static events keep a reference to this instance, so each subscription is undone in
        // OnDisable.
        ThemesList.isThemesOpenEvent += HideInventoryList;

        MainView.IsTestingModeEvent += TestingOpened;
        MainView.IsEditorModeEvent += EditorOpened;

        // isOpen was just set to false, so this call slides the bar open.
        ShowInventoryList();
    }

    private void OnDisable()
    {
        ThemesList.isThemesOpenEvent -= HideInventoryList;

        MainView.IsTestingModeEvent -= TestingOpened;
        MainView.IsEditorModeEvent -= EditorOpened;
    }
    void AssignTextures()
    {
        // Indexes items and ObjImages up to objectNames.Length, so both need at least one entry
        // per name.
        for (int i = 0; i < objectNames.Length; i++)
        {
            items[i].overrideSprite = inventoryScript.ObjImages[i];
            items[i].GetComponent<InventoryObjectBase>().objectName = objectNames[i];
            items[i].GetComponent<InventoryObjectBase>().id = i;
        }
        _scrollBar.value = 0;

    }
    /// <summary>
    /// Acts as a toggle. When closed, it moves the bar down by slideValue, raises the open event,
    /// resets clicks, hides the hint, clears any pending selection and turns the arrow to 0
    /// degrees. When open, it moves the bar up, hides the sub list, raises the close event and
    /// turns the arrow to 180 degrees.
    /// </summary>
    public void ShowInventoryList()
    {
        if (!isOpen)
        {
            iTween.MoveTo(ListObject, iTween.Hash("position", ListObject.transform.localPosition - Vector3.up * slideValue, "time", .5f, "isLocal", true));
            iTween.MoveTo(ListButton2, iTween.Hash("position", ListButton2.transform.localPosition - Vector3.up * slideValue, "time", .5f, "isLocal", true));
            if (isInventoryOpenEvent != null)
            {
                isInventoryOpenEvent();
            }
            _clicks = 0;
            HideObjectHintText();
            InventoryObject.objectSelected = false;
            iTween.RotateTo(arrowBtn, iTween.Hash("z", 0, "time", .5f));
        }
        else
        {
            iTween.MoveTo(ListObject, iTween.Hash("position", ListObject.transform.localPosition + Vector3.up * slideValue, "time", .5f, "isLocal", true));
            iTween.MoveTo(ListButton2, iTween.Hash("position", ListButton2.transform.localPosition + Vector3.up * slideValue, "time", .5f, "isLocal", true));
            InventoryObjTypeList.mee.HideInventorySubList();
            if (isInventoryCloseEvent != null)
            {
                isInventoryCloseEvent();
            }
            iTween.RotateTo(arrowBtn, iTween.Hash("z", 180, "time", .5f));
        }

        isOpen = !isOpen;
    }

    public delegate void isInventoryOpen();
    public static event isInventoryOpen isInventoryOpenEvent;


    /// <summary>
    /// Only slides up when the bar is open, so repeated theme or testing events do not move it
    /// twice.
    /// </summary>
    void HideInventoryList()
    {
        Debug.Log("hide Inventory " + isOpen);
        if (isOpen)
        {
            iTween.MoveTo(ListObject, iTween.Hash("position", ListObject.transform.localPosition + Vector3.up * slideValue, "time", .5f, "isLocal", true));
            iTween.MoveTo(ListButton2, iTween.Hash("position", ListButton2.transform.localPosition + Vector3.up * slideValue, "time", .5f, "isLocal", true));
            isOpen = false;
            HideObjectHintText();
            if (isInventoryCloseEvent != null)
            {
                isInventoryCloseEvent();
            }
        }
    }

 /// <summary>
 /// Unlike HideInventoryList, it slides up without checking isOpen and leaves the hint text alone;
 /// InventoryObject calls it on the first help step.
 /// </summary>
 public   void HideInventoryList2()
    {
        Debug.Log("hide Inventory " + isOpen);
       
            iTween.MoveTo(ListObject, iTween.Hash("position", ListObject.transform.localPosition + Vector3.up * slideValue, "time", .5f, "isLocal", true));
            iTween.MoveTo(ListButton2, iTween.Hash("position", ListButton2.transform.localPosition + Vector3.up * slideValue, "time", .5f, "isLocal", true));
            isOpen = false;
            if (isInventoryCloseEvent != null)
            {
                isInventoryCloseEvent();
            }
        
    }

    void HideListButton()
    {
        ListButton.SetActive(false);
        ListButton2.SetActive(false);
    }

    public delegate void isInventoryClose();
    public static event isInventoryClose isInventoryCloseEvent;

    private void TestingOpened()
    {
        HideInventoryList();
        // The buttons are switched off 0.5 s later, the same time the closing slide takes.
        Invoke("HideListButton", 0.5f);
    }

    private void EditorOpened()
    {
        ListButton.SetActive(true);
        ListButton2.SetActive(true);
    }

    void Update()
    {
        // Every left press starts its own check coroutine.
        if (Input.GetMouseButtonDown(0))
        {
            StartCoroutine(createSelectedObject());
        }
    }
    IEnumerator createSelectedObject()
    {
        // The flags and mouse position are read 0.1 s after the press, not at the moment of it.
        yield return new WaitForSeconds(0.1f);

        // Input.mousePosition.y counts from the bottom, so on a 1080 pixel high screen only
        // presses below y 756 can create an object; higher presses close the sub list.
        if (Input.mousePosition.y < Screen.height * 0.7f)
        {
            {
                _clicks++;
                // Both a selected sub type and a chosen name are needed; after creation the flag
                // is cleared so the next click does not create again.
                if (InventoryObject.objectSelected && objectNameToCreate != string.Empty)
                {
                    InventoryObjTypeList.mee.HideInventorySubList();
                    inventoryScript.creatObject(objectNameToCreate);
                    ShowObjectHintText();
                    InventoryObject.objectSelected = false;
                    _clicks = 0;
                }
                else if (Input.mousePosition.y < Screen.height / 2f)
                {
                }
            }
        }
        else
        {
            InventoryObjTypeList.mee.HideInventorySubList();
            _clicks = 0;
        }
    }

    /// <summary>
    /// Flips the hint's active state rather than forcing it on.
    /// </summary>
    public void ShowObjectHintText()
    {
        bool active = ObjectHintText.activeSelf;
        active = !active;
        Debug.Log("hide a " + active);
        ObjectHintText.SetActive(active);
    }

    public void OnlyShowHintText()
    {
        Debug.Log("show");
        ObjectHintText.SetActive(true);
    }
    void HideObjectHintText()
    {
        Debug.Log("hide");
        ObjectHintText.SetActive(false);
    }
}
