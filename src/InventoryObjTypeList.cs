/*
 * Fills a small list of sub type buttons for the object group picked in the main bar. Start clones
 * the template image total minus one times and hooks the theme, testing and editor events.
 * AssignTextures is started by InventoryObjectBase.OpenSubTypes with that group's id. It waits,
 * then gives each of the first total buttons a sprite from the group's row in ObjImagesArr, plus a
 * name and index taken from objectNames by position.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.UI;

public class InventoryObjTypeList : MonoBehaviour
{    
    public static InventoryObjTypeList mee = null;

    public Image gob;
    public GameObject ListObject;
    public static bool isOpen;
    public List<Image> items;
    public INVObjTypes[] ObjImagesArr;

    /// <summary>
    /// Wrapped in a serializable class so the inspector can edit one sprite array per group, since
    /// Unity does not serialize nested arrays directly.
    /// </summary>
    [System.Serializable]
    public class INVObjTypes
    {
        public Sprite[] ObjImages;
    }

    /// <summary>
    /// Only the first total names are read by AssignTextures.
    /// </summary>
    string[] objectNames = {
        /*0*/"BoxBiglThin","BoxSmallThin","Curve90","One4CircleSmall","One4Circle","Ramp",
        /*6*/"InsideCurve", "SmallCone","HalfCircle","BoxAngle","BoxSmallThick","BoxBiglThick",
        /*12*/"HalfRamp","BigCone","CurveConeSmall","CurveConeLong","CircleRotater", "circle",
        /*18*/"Booster","bomb"
    };

    int slideValue = 130;
    /// <summary>
    /// Number of sub type buttons; Start clones one fewer than this.
    /// </summary>
    int total = 2;

    // Use this for initialization
    void Start()
    {
        mee = this;
         
        for (int i = 0; i < total - 1; i++)
        {
            // create copy of "Gameobject gob", and save it into list
            Image item = Instantiate(gob);
            item.transform.parent = gob.transform.parent; // set parent of "Gameobject type", that is used to create mirror of game object
            item.name = gob.name + i;
            item.transform.localScale = Vector3.one;
            items.Add(item); // save created "gameobject" in list, for future use, like showing, hiding etc
        }
       
        ThemesList.isThemesOpenEvent += HideInventorySubList;

        MainView.IsTestingModeEvent += TestingOpened;
        MainView.IsEditorModeEvent += EditorOpened;
   
    }

    private void OnDisable()
    {
        ThemesList.isThemesOpenEvent -= HideInventorySubList;

        MainView.IsTestingModeEvent -= TestingOpened;
        MainView.IsEditorModeEvent -= EditorOpened;
    }

    /// <summary>
    /// Example: AssignTextures(3) gives items[0] the sprite ObjImagesArr[3].ObjImages[0] and the
    /// name BoxBiglThin, and items[1] the next sprite and BoxSmallThin; the row needs at least
    /// total sprites.
    /// </summary>
    public IEnumerator AssignTextures(int _index,float delay=0.2f)
    {
        yield return new WaitForSeconds(delay);
        Debug.Log("assignTextures to sub types of objects");
        for (int i = 0; i < total; i++)
        {
            items[i].overrideSprite = ObjImagesArr[_index].ObjImages[i];
            items[i].GetComponent<InventoryObject>().objectName = objectNames[i];
            items[i].GetComponent<InventoryObject>().objSubIndex = i;
        }   
       
    }

    public void HideInventorySubList()
    {        
    }

    private void TestingOpened()
    {
        HideInventorySubList();
    }

    private void EditorOpened()
    {
    }
}
