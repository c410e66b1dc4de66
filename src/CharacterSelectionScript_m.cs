using UnityEngine;

/// <summary>
/// The character page: one slot object per helmet and per jacket (TakeButtonNo_m puts its
/// selection marker under them), and the rider model that wears the equipped ones.
/// </summary>
public class CharacterSelectionScript_m : MonoBehaviour {

	public static CharacterSelectionScript_m Instance;
	public GameObject[] ArrayHelmatPosition;
	public GameObject[] ArrayJacketPOsition;
	public SkinnedMeshRenderer Helmat;
	public SkinnedMeshRenderer Jacket;
	public SkinnedMeshRenderer Pant;
	public Texture[] HelmatTextures;
	public Texture[] JacketTextures;
	public Texture[] PantTextures;

	void Awake()
	{
		Instance = this;
	}

	// Puts the equipped helmet (StaticVariables_m.HelmatNo, one-based) on the rider.
	public void ChangeHelmat()
	{
		Helmat.material.mainTexture = HelmatTextures[StaticVariables_m.HelmatNo - 1];
	}

	// The jacket and the pants go together, as in the race (BikeUpgrade).
	public void ChangeJacket()
	{
		Jacket.material.mainTexture = JacketTextures[StaticVariables_m.JacketNo - 1];
		Pant.material.mainTexture = PantTextures[StaticVariables_m.JacketNo - 1];
	}
}
