/*
 * Controls the created-levels panel: enabling it replays the entry tweens, and its buttons switch
 * between this panel, the user-levels panel and the create-level popup by setting which one is
 * active.
 */
using UnityEngine;

public class CreatedLevels_BM : MonoBehaviour {

    public UserLevels_BM userLevelsScript;

    public GameObject[] objectsType1;
    public GameObject[] objectsType2;
    public GameObject[] objectsType3;
    float val = 1000f;
    public GameObject cretePop2;
    void OnEnable()
    {

        // Objects drop in from val units above over one second, scale-ins follow at 0.3, 0.5 and
        // 0.7 seconds, and the third group fades in from transparent.
        foreach (GameObject obj in objectsType1)
        {
            iTween.Stop(obj);
            iTween.MoveFrom(obj, iTween.Hash("y", obj.transform.position.y + val, "time", 1f, "delay", 0f));
        }

        float delay = 0.3f;

        foreach (GameObject obj in objectsType2)
        {
            iTween.Stop(obj);
            iTween.ScaleFrom(obj, iTween.Hash("Scale", Vector3.zero, "time", 0.5f, "delay", delay));
            delay += 0.2f;
        }

        foreach (GameObject obj in objectsType3)
        {
            iTween.Stop(obj);
            iTween.FadeFrom(obj, iTween.Hash("a", 0, "time", 1f));
        }
    }


    public void Close()
    {
        this.gameObject.SetActive(false);
    }

    public void Open()
    {
        this.gameObject.SetActive(true);
    }

    public void Back()
    {
        Close();
        userLevelsScript.Open();
    }

    public void OpenCreateNewPop()
    {
        Close();
        cretePop2.SetActive(true);
    }

    public void createTutVideo()
    {
        // Reuses an existing object named WebView or creates an empty one with that name.
        GameObject loader = GameObject.Find("WebView");
        if (loader == null)
            loader = new GameObject("WebView");

    }

    public static void showWeb()

    {
        // Only stops the background music through SoundManager.
        SoundManager.obj.StopBgM();

    }
    public static void destroyWeb()
    {
    }
}
