/*
 * When destroyed, passes its GameObject to removeMeFromList if a callback is set.
 */
using UnityEngine;
using System;

public class Link : MonoBehaviour {

    public Action<GameObject> removeMeFromList;


    public void OnDestroy(){
        if(removeMeFromList != null) removeMeFromList(this.gameObject);
    }
}
