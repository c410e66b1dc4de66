using UnityEngine;
using UnityEngine.UI;
public class showphotos : MonoBehaviour {
	Texture2D[] Textures=new Texture2D[10];
	Sprite Spr1;
	Sprite Spr2,Spr3;
	public Image[] Image=new Image[10];

	// Use this for initialization
	void Start () {
	
	}

	public void ShowImage(){
		if (Textures [0]) Destroy (Textures [0]);
		Textures [0] = new Texture2D (Screen.width,Screen.height);
		// LoadImage resizes the texture to the stored PNG's size.
		Textures [0].LoadImage (capture.Photosarray [1]);


		// Builds the sprite using half the screen size as the rectangle, which must fit inside that
		// texture.
		Spr1=Sprite.Create(Textures[0],new Rect(0,0,Screen.width/2,Screen.height/2),new Vector2(0,0));
		Image [0].overrideSprite=Spr1;
		// Clears every stored photo and the counter, so photos must be shown before this call.
		capture.Mee.Resetcapture ();

	}
}
