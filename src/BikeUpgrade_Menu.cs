/*
 * Previews the shop selection. UpdateBike, run from Awake and callable through Instance, activates
 * the bike at current_bikeMenu-1. It then applies the selected helmet, jacket and pant textures
 * both to that bike's RBike_Upgrade and to three standalone character renderers.
 */
using UnityEngine;

public class BikeUpgrade_Menu : MonoBehaviour
{
    public static BikeUpgrade_Menu Instance;
    private GameObject Bike;
	/// <summary>
	/// Shop selections are 1-based; each is reduced by 1 to index its array.
	/// </summary>
	public int current_bikeMenu=1, //Current Bike in Shop 
    current_jacketMenu=1, //Current Jacket in Shop
    current_pantMenu=1, //Current Pant in Shop
    current_helmetMenu=1; //Current Helmet in Shop
    public SkinnedMeshRenderer Jackets;
    public SkinnedMeshRenderer Helmets;
    public SkinnedMeshRenderer Pants;
	public GameObject[] bikes=new GameObject[7];
	public Texture[] helmets=new Texture[10];
	public Texture[] jackets=new Texture[10];
	public Texture[] pants=new Texture[10];
	
    void Start()
    {
        // Set in Start, so it is not yet assigned when Awake first runs UpdateBike.
        Instance = this;
    }

    void Awake()
    {
        UpdateBike();
    }
	
	// To Update Bike
    public void UpdateBike()
    {
        ShowBike();
        // ShowChar reads the Bike that ShowBike just chose, so this order matters.
        ShowChar();
    }
	
    // To Show specific bike in Shop
    private void ShowBike()
    {	
		for (int i = 0; i < bikes.Length; i++)
		{
			if(i==current_bikeMenu-1){
				bikes[i].SetActive(true);
				Bike=bikes[i];
			}
			else{
				bikes[i].SetActive(false);
			}
		}
    }


	//TO Show Characters
    void ShowChar()
    {
		Debug.Log ("current_jacketMenu " + current_jacketMenu);
        RBike_Upgrade obj = Bike.GetComponent<RBike_Upgrade>();
		obj.SetHelmetTexture(helmets[current_helmetMenu-1]);
		obj.SetCharJacketTexture(jackets[current_jacketMenu-1]);
		obj.SetCharPantTexture(pants[current_pantMenu-1]);
		
        Helmets.material.mainTexture = helmets[current_helmetMenu - 1];
        Jackets.material.mainTexture = jackets[current_jacketMenu - 1];
        Pants.material.mainTexture = pants[current_pantMenu - 1];
    }

  
}
