using UnityEngine;

public class LevelCheck : MonoBehaviour
{
    public GameObject Ai_obj, Non_ai_obj;
    // Use this for initialization
    void Start()
    {

        // The AI variant shows only in multiplayer with AI. Outside multiplayer both objects keep
        // their scene state.
        if ((Menu_BikeMaster.IsMultiPlayer && Menu_BikeMaster.Is_Ai))
        {
            Ai_obj.SetActive(true);
            Non_ai_obj.SetActive(false);
        }
        else if(Menu_BikeMaster.IsMultiPlayer)
        {
            Non_ai_obj.SetActive(true);
            Ai_obj.SetActive(false);

        }

    }

    // Update is called once per frame
    void Update()
    {

    }
}
