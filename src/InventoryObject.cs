/*
 * Handles a tap on a sub type button. It sets the static objectSelected flag that InventoryList
 * checks on the next click and shows the hint text. In help mode it advances the help, sliding the
 * bar away on the first step.
 */
using UnityEngine;

public class InventoryObject : MonoBehaviour
{
    public Inventory inventoryRef;
    public InventoryList inventoryListRef;
    public string objectName;
    public int objSubIndex;
    public InventoryObjectBase inventoryObjBaseRef;
    public static bool objectSelected = false;

    public void selectObject()
    {
        objectSelected = true;
        Debug.Log(Tutorialhelp.Helpcount + " objectSelected  " + objectSelected);
        inventoryListRef.OnlyShowHintText();

        if (Tutorialhelp.Obj && Tutorialhelp.HelpMode)
        {
            if(Tutorialhelp.Helpcount==0)
            {
                inventoryListRef.HideInventoryList2();
            }

            Tutorialhelp.Helpcount++;
            Tutorialhelp.Obj.Nexthelp();
        }

    }
    
}
