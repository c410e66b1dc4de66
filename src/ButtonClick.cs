/*
 * Scene control keyed on the GameObject's name: a trigger entering an object named "helmet" loads
 * the testing scene, and a click on "resetbtn" reloads the current scene.
 */
using UnityEngine;

public class ButtonClick : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}

	public void MoveForword(){
		Debug.Log ("on button Press...");
	}

    void OnTriggerEnter(Collider col)
    {
        if (this.gameObject.name == "helmet")
        {
            Application.LoadLevel("BikeTestingScene");
        }
    }

    void OnMouseDown()
    {
        if (this.gameObject.name == "resetbtn")
        {
            Application.LoadLevel(Application.loadedLevel);
        }
    }



    // Update is called once per frame
    void Update () {
	
	}
}
