/*
 * Drives the single-player world selection panel. Enabling it clears the multiplayer flag and
 * replays the entrance tweens. Choosing a world stores its number in the static selectedWorld and
 * then hands over to level selection.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectWorld_BM : MonoBehaviour
{

    public Menu_BikeMaster menuScriptRef;
    public LevelSelection_BikeMaster lvlSelection;
    public static int selectedWorld = 1;


    public GameObject[] objectsType1;
    public GameObject[] objectsType2;
    public GameObject[] objectsType3;


    private float moveValue = 1000;

    void Start()
    {

    }
    void onComp1()
    {
        if (SoundManager.obj)
        {
            SoundManager.obj.PlaySource1Clip(1);
        }
    }
    void OnEnable()
    {

        Menu_BikeMaster.IsMultiPlayer = false;

        // Stopping any running tween first lets a reopened panel restart cleanly. Type1 objects
        // drop in from 1000 units above their position.
        foreach (GameObject go in objectsType1)
        {
            iTween.Stop(go);
            iTween.MoveFrom(go, iTween.Hash("y", go.transform.position.y + moveValue, "time", 0.5f, "delay", 0.2f));
        }

        float delayOne = 0.2f;
        foreach (GameObject go in objectsType2)
        {
            iTween.Stop(go);
            // Scale-ins are staggered at 0.2, 0.4, 0.6 seconds and so on. Each finished tween
            // calls onComp1 on this object, which plays a sound clip.
            iTween.ScaleFrom(go, iTween.Hash("Scale", Vector3.zero, "time", 0.2f, "delay", delayOne, "onCompleteTarget", gameObject, "onComplete", "onComp1"));
            delayOne += 0.2f;
        }

        foreach (GameObject go in objectsType3)
        {
            iTween.Stop(go);
            iTween.FadeFrom(go, iTween.Hash("a", 0, "time", 1f));
        }
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }
    public void Open()
    {
        gameObject.SetActive(true);
    }

    public void OpenLevelSelection(int woldNumber)
    {
        Menu_BikeMaster.IsMultiPlayer = false;
        Close();
        selectedWorld = woldNumber;
        lvlSelection.Open();
    }

    public void OpenMenu()
    {
        Close();
        menuScriptRef.Open(0);
    }
}
