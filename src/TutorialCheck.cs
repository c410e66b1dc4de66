/*
 * Holds tutorial UI references and shared static tutorial state; on start it registers itself as
 * the static instance, switches tutorial mode on and resets the help count.
 */
using UnityEngine;
public class TutorialCheck : MonoBehaviour
{
	public GUITexture helpArrow;

	public Texture2D[] allTextures;
	public Texture2D[] Arrowdirection;

	public static string[] ObjecttoSelect ={ "Curve90" ,"One4CircleSmall", "BoxBiglThin" };

	public static  float Deadpoint = -6;
	public GUITexture MainPopUp;
	public GUITexture humabnChar;
	public GameObject []planess;

	public static int HelpCount = 0;
	public static bool inTutorialMoode = false;
	public static TutorialCheck mee;
	
	void Start ()
	{
	Debug.Log("tutcheck------------------");
		mee= this;
		inTutorialMoode = true;
		HelpCount = 0;
	}

	void Update ()
	{
	
	}
}
