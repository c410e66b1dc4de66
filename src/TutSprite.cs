/*
 * Holds an array of tutorial image objects; its Start and Update do nothing.
 */
using UnityEngine;

public class TutSprite : MonoBehaviour
{

    public GameObject[] tutImages;

    public void Start()
    {

    }




	void Update ()
	{
	
	}
}
