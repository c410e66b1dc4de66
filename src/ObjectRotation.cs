using UnityEngine;


public class objectRotation : MonoBehaviour 
{

	public float X_axsis;
	public float Y_axsis;
	public float Z_axsis;
	public static objectRotation mee;

    // Use this for initialization
	void Start ()
	{

	}

	// Update is called once per frame
	void Update () 
	{

        // Adds these degrees every frame, so spin speed follows frame rate.
        transform.Rotate(X_axsis, Y_axsis, Z_axsis);
    
	}
}
