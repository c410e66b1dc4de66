/*
 * Runs a menu screen built from legacy GUITexture buttons. On each frame with a left mouse press,
 * the pointer position goes to BtnClicks, which tests it against each named button's screen
 * rectangle in turn. The three distance buttons act as a radio group by swapping textures, and the
 * other buttons only log.
 */
using UnityEngine;

public class SelectLevelTheme : MonoBehaviour {

	/// <summary>
	/// Indexed in step with resetTex: slot 0 belongs to 250Mts, slot 1 to 500Mts and slot 2 to
	/// 1000Mts, so both arrays need at least three entries.
	/// </summary>
	public Texture2D[] selectedTex;
	public Texture2D[] resetTex;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetMouseButtonDown (0))
		{
			BtnClicks(Input.mousePosition);
		}
	}

	/// <summary>
	/// Each check is its own if, so a point inside two overlapping rectangles fires both. Every
	/// lookup goes through GameObject.Find, so each named object must exist and carry a GUITexture.
	/// </summary>
	void BtnClicks(Vector2 position)
	{
		if (GameObject.Find ("backSelTheme").GetComponent<GUITexture>().GetScreenRect ().Contains (position))
		{
			print ("this is select theme back btn");
		}
		if (GameObject.Find ("250Mts").GetComponent<GUITexture>().GetScreenRect ().Contains (position))
		{
			// The pressed button shows its selected art and the other two go back to their reset
			// art, so only one distance looks chosen.
			GameObject.Find ("250Mts").GetComponent<GUITexture>().texture = selectedTex [0];
			GameObject.Find ("500Mts").GetComponent<GUITexture>().texture = resetTex [1];
			GameObject.Find ("1000Mts").GetComponent<GUITexture>().texture = resetTex [2];

			print ("this is 250 MTS btn");
		}
		if (GameObject.Find ("500Mts").GetComponent<GUITexture>().GetScreenRect ().Contains (position))
		{
			GameObject.Find ("500Mts").GetComponent<GUITexture>().texture = selectedTex [1];
			GameObject.Find ("250Mts").GetComponent<GUITexture>().texture = resetTex [0];
			GameObject.Find ("1000Mts").GetComponent<GUITexture>().texture = resetTex [2];

			print ("this is 500 MTS btn");
		}
		if (GameObject.Find ("1000Mts").GetComponent<GUITexture>().GetScreenRect ().Contains (position))
		{
			GameObject.Find ("1000Mts").GetComponent<GUITexture>().texture = selectedTex [2];
			GameObject.Find ("250Mts").GetComponent<GUITexture>().texture = resetTex [0];
			GameObject.Find ("500Mts").GetComponent<GUITexture>().texture = resetTex [1];

			print ("this is 1000 MTS btn");
		}
		if (GameObject.Find ("enterNameSrart").GetComponent<GUITexture>().GetScreenRect ().Contains (position))
		{
			print ("this is enterNameSrart btn");
		}
		if (GameObject.Find ("iceTheme").GetComponent<GUITexture>().GetScreenRect ().Contains (position))
		{
			print ("this is iceTheme btn");
		}
		if (GameObject.Find ("nightTheme").GetComponent<GUITexture>().GetScreenRect ().Contains (position))
		{
			print ("this is nightTheme btn");
		}
		if (GameObject.Find ("skyTheme").GetComponent<GUITexture>().GetScreenRect ().Contains (position))
		{
			print ("this is skyTheme btn");
		}
		if (GameObject.Find ("fantasyTheme").GetComponent<GUITexture>().GetScreenRect ().Contains (position))
		{
			print ("this is fantasyTheme btn");
		}
		if (GameObject.Find ("desertTheme").GetComponent<GUITexture>().GetScreenRect ().Contains (position))
		{
			print ("this is desertTheme btn");
		}
	}
}
