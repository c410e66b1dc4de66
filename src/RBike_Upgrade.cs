using UnityEngine;

/// <summary>
/// The bike and rider shown in the upgrade shop (BikeUpgrade_Menu): no physics, only the outfit.
/// </summary>
public class RBike_Upgrade : MonoBehaviour {

	public SkinnedMeshRenderer anim_helmet;
	public SkinnedMeshRenderer anim_jacket;
	public SkinnedMeshRenderer anim_pant;

	public void SetHelmetTexture(Texture txtr) {
		anim_helmet.material.mainTexture = txtr;
	}
	public void SetCharJacketTexture(Texture txtr) {
		anim_jacket.material.mainTexture = txtr;
	}
	public void SetCharPantTexture(Texture txtr) {
		anim_pant.material.mainTexture = txtr;
	}
}
