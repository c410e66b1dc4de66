/*
 * Every half second, starting one second after it is enabled, checks whether the selected level's
 * button is unlocked and sets both buttons to match; disabling the component stops the checks.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckForActiveLvl_BM : MonoBehaviour {

    public LevelButtonsCreator_BM lvlBtnCreatorRef;
    public Button btn;
    public Button btn2;

    void OnEnable(){

        InvokeRepeating("chkForActLvls", 1f, 0.5f);

    }

    void chkForActLvls(){

        // SelectedLevel counts from one, so level 1 reads index 0, and an isLock of 0 makes both
        // buttons interactable.
        if(lvlBtnCreatorRef.lvlButtons[LevelSelection_BikeMaster.SelectedLevel - 1].isLock == 0){
            btn.interactable = true;
            btn2.interactable = true;
        }
        else{
            btn.interactable = false;
            btn2.interactable = false;
        }

    }

    void OnDisable(){
        CancelInvoke("chkForActLvls");
    }


}
