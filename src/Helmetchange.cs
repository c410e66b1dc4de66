using UnityEngine;

/// <summary>
/// Outfit textures of the rider in the legacy menu (on "Helmetobj"). View* previews the item just
/// tapped (Menu.helmetcount, jerseycount, packcount, paintcount); Change* puts on the item bought
/// (Menu.counthelmet, countjersey, countpack, countpaint). Item numbers are one-based.
/// </summary>
public class Helmetchange : MonoBehaviour {

	public Renderer helmet;
	public Renderer jersy;
	public Renderer pack;
	public Renderer paint;
	public Texture[] helmettextures;
	public Texture[] jersytextures;
	public Texture[] packtextures;
	public Texture[] painttextures;

	public void Viewhelmettexture()
	{
		helmet.material.mainTexture = helmettextures[Menu.helmetcount - 1];
	}
	public void Viewjersytexture()
	{
		jersy.material.mainTexture = jersytextures[Menu.jerseycount - 1];
	}
	public void Viewpacktexture()
	{
		pack.material.mainTexture = packtextures[Menu.packcount - 1];
	}
	public void Viewpainttexture()
	{
		paint.material.mainTexture = painttextures[Menu.paintcount - 1];
	}

	public void Changehelmettexture()
	{
		helmet.material.mainTexture = helmettextures[Menu.counthelmet - 1];
	}
	public void Changejersytexture()
	{
		jersy.material.mainTexture = jersytextures[Menu.countjersey - 1];
	}
	public void Changepacktexture()
	{
		pack.material.mainTexture = packtextures[Menu.countpack - 1];
	}
	public void Changepainttexture()
	{
		paint.material.mainTexture = painttextures[Menu.countpaint - 1];
	}
}
