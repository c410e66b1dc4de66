using UnityEngine;

/// <summary>
/// On the legacy menu's bike model. Menu sets isbikeclicked when a bike or pack is picked or
/// bought; the texture of bike Menu.bikenumber (one-based) goes on while the model is dropped out
/// of view (Menu tweens "BikeBody" down for 0.5 s and back up from 0.75 s).
/// </summary>
public class biketexturechange : MonoBehaviour {

	public static bool isbikeclicked = false;
	public Renderer bikerenderer;
	public Texture[] biketextures;

	void Update()
	{
		if (isbikeclicked)
		{
			isbikeclicked = false;
			CancelInvoke("Changebiketexture");
			Invoke("Changebiketexture", 0.5f);
		}
	}

	void Changebiketexture()
	{
		bikerenderer.material.mainTexture = biketextures[Menu.bikenumber - 1];
	}
}
