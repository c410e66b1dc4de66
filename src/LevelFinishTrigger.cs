/*
 * Turns the bike entering the finish trigger into a level result. isEditor chooses which
 * controller gets it: LevelEditorController for editor levels, or GameController otherwise. In
 * tutorial help mode it moves the tutorial on instead.
 */
using UnityEngine;

public class LevelFinishTrigger : MonoBehaviour {

    public bool isEditor;

	void Start () {
	
	}

    void OnTriggerEnter2D(Collider2D colInfo)
    {
        
        if (isEditor)
        {
            // The completed flag, set by the editor controller on completion, stops later contacts
            // from notifying again.
            if (colInfo.name == "BikeCollisionBody"&& !LevelEditorController.isLevelCompleted)
            {
                if (Tutorialhelp.Obj && Tutorialhelp.HelpMode)
                {
                    Tutorialhelp.Helpcount++;
                    Tutorialhelp.Obj.Nexthelp();
                }
                else
                {
                    LevelEditorController.NotifyLevelComplete(transform.position);

                }
            }
        }

        else
        {
            if (colInfo.name == "BikeCollisionBody")
            {

                // In AI multiplayer, an opponent-tagged body reaching the line fails the level.
                if (Menu_BikeMaster.IsMultiPlayer && Menu_BikeMaster.Is_Ai)
                {
                    if (colInfo.tag == "Opponent")
                    {
                        Debug.Log("make fail");
                        GameController.Instance.LevelFailed();
                    }
                    else
                    {
                        if (!GameController.isLevelCompleted)
                        {
                            GameController.NotifyLevelComplete(transform.position);
                        }
                    }
                }

                else
                {
                    // Outside AI multiplayer, opponent bodies never complete the level.
                    if (!GameController.isLevelCompleted&&colInfo.tag!= "Opponent")
                    {
                        GameController.NotifyLevelComplete(transform.position);

                    }

                }
            }

        }
    }
}
