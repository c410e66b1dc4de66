using UnityEngine;

public class selectingWorld : MonoBehaviour
{
    public Texture btnTexture;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnGUI()
    {
        // Immediate-mode button at 10,70 sized 50x30, drawn on every GUI event.
        if (GUI.Button(new Rect(10, 70, 50, 30), btnTexture))
        {
        }
    }
}
