/*
 * Main bar button for one object group: choosing it stores its name for creation, and OpenSubTypes
 * also slides the sub type panel in and fills it using this button's id.
 */
using UnityEngine;
using UnityEngine.UI;

public class InventoryObjectBase : MonoBehaviour
{
    public string objectName;
    public GameObject InvSubObjList;
    public InventoryObjTypeList InvObjTypeListRef;
    public int id;

    void Start()
    {
    }

    public void OpenSubTypes()
    {
        InventoryList.objectNameToCreate = objectName;
        // The panel jumps to half a screen width above the button, then tweens to 0.18 widths
        // below it; at width 1000 that is from 500 above to 180 below.
        InvSubObjList.transform.position = transform.position - Vector3.down * Screen.width * .5f;
        iTween.Stop(InvSubObjList);
        iTween.MoveTo(InvSubObjList, iTween.Hash("position", transform.position + Vector3.down*(Screen.width*0.18f), "time", .5f));
        StartCoroutine( InvObjTypeListRef.AssignTextures(id));
    }
    public void selectObjectName()
    {
        InventoryList.objectNameToCreate = objectName;
        
    }
    public void CloseSubTypes()
    {
        InvSubObjList.transform.position = transform.position + Vector3.up * (Screen.width * .5f);
    }
}
