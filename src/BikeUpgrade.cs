/*
 * Sets up the race scene. Awake registers the singleton, shows the chosen bike and rider textures,
 * and in multiplayer pauses the game behind a waiting animation. The countdown then starts at once
 * against AI, or once the opponent has messaged. ShowStart, repeated each second, counts 1, 2, 3,
 * Go and then unpauses. In multiplayer, Update slides two map pointers by how far each bike has
 * moved along x toward FinalPosition, and non-AI matches send the player's position on a repeating
 * timer.
 */
using UnityEngine;

public class BikeUpgrade : MonoBehaviour
{
	/// <summary>
	/// Item numbers are 1-based; ShowChar subtracts 1 before indexing the pant textures.
	/// </summary>
	public static int current_bike=1, // Current Bike
    current_jacket=1, //Current Jacket
    current_pant=1, //Current Pant
    current_helmet=1; //Current Helmet

	public static BikeUpgrade Instance; // Used as singlton too
	public GameObject Bike; // Bike View in Level Scene
	public GameObject OpponentBike;
    public static Vector3 SafePoint;
	
	public GameObject[] bikes=new GameObject[7];
	public Texture[] helmets=new Texture[10];
	public Texture[] jackets=new Texture[10];
	public Texture[] pants=new Texture[10];
	
	private int opponentBikeIndex=-1;

    public const int MAX_NO_OF_CHANCES = 3;
    [HideInInspector]
    public bool IsOpponentWin = false;
	public Shader OpponentBikeShader;
	public GameObject Pause;
	public GameObject MultiPlayerMap;
	public GameObject PointerSelf;
    public GameObject PointerOpponent;
	public Vector3 StartPosition;
	public Vector3 FinalPosition;
	public float distance;
	[HideInInspector]
	public float PointerToTravel = 1000f;
	[HideInInspector]
	public Vector3 PointerInitialPosition;
	public static bool IsGamePaused;	
	public UnityEngine.UI.Text StartText;
	public Renderer myPic;
	int count;
	void Start()
	{
		if(PointerSelf)
		{
			// Captured once so Update offsets each pointer from this base instead of accumulating
			// motion.
			PointerInitialPosition = PointerSelf.transform.localPosition;
		}

		if (Menu_BikeMaster.IsMultiPlayer && !Menu_BikeMaster.Is_Ai)
		{
			InvokeRepeating("SendPlayerInfo", 0.8f, 5); // Player Info will send after every 0.8 secs and thereafter after every 5 secs
		}	
	}
	/// <summary>
	/// Hides the loading view and starts the once-per-second countdown after a one-second delay.
	/// </summary>
	public void StartGame()
	{
		loading.Instance.HandleActive(false);
		
		InvokeRepeating("ShowStart",1f,1f);
	}
	int startVal = 0;
    void Awake()
    {
        Instance = this;
		
		if(Menu_BikeMaster.IsMultiPlayer)
		{		
			IsGamePaused = true;
			StartText.gameObject.SetActive(true);
			StartText.text = "CONNECTING";
			StartText.alignment = TextAnchor.MiddleLeft;	
			
			// Cycles the dots every 0.2 s until ShowStart cancels it.
			InvokeRepeating("waitingAnim",0,0.2f);
			
			if(Menu_BikeMaster.Is_Ai)
			{
				loading.Instance.HandleActive(false);
				// Against AI no opponent handshake is needed, so the countdown begins immediately.
				InvokeRepeating("ShowStart",0,1f);
			}
			else
			{
				DemoGUI.Instance.GameInstance.StartGameOnOpponentLoad();
				// If the opponent already reported loading, the countdown starts now; otherwise it
				// waits for StartGame, which also hides the loading view.
				if(DemoGUI.Instance.GameInstance.GotMessageFromOpponent)
				{
					loading.Instance.HandleActive(false);
					InvokeRepeating("ShowStart",0f,1f);
				}
			}
			DemoGUI.Instance.MessageGotAt = System.DateTime.Now;
			if (AdsManagerOld.myPicture != null)
			{
			}
		}
            // Runs in every mode; ShowBike must come first because ShowChar reads the Bike it
            // assigns.
            ShowBike();
            ShowChar();
     }
	
	void waitingAnim()
	{
		switch(count)
		{
			case 0:
				StartText.text = "WAITING.";
			break;
			
			case 1:
				StartText.text = "WAITING..";
			break;
			
			case 2:
				StartText.text = "WAITING...";
			break;
		}
		count++;
		// Keeps count in 0..2, so the text loops through one, two and three dots.
		count%=3;
	}
   
    // To show specific bike in Level
    void ShowBike()
    {
		for (int i = 0; i < bikes.Length; i++){
			bikes[i].SetActive(false);
		}

		if (Menu_BikeMaster.IsMultiPlayer)
		{
			Pause.SetActive(false);
			MultiPlayerMap.SetActive(true);
			OpponentBike.SetActive(true);
		}
		Debug.Log("BIKE NUMBER: " + StaticVariables_m.PlayerBikeNo);
        // Unlike the shop, PlayerBikeNo is used directly as a 0-based index.
        bikes[StaticVariables_m.PlayerBikeNo].SetActive(true);
		Bike=bikes[StaticVariables_m.PlayerBikeNo];	
			if (Menu_BikeMaster.IsMultiPlayer)
			{
		StartPosition = Bike.transform.position;	// Start position of the player in map
		// Only the x gap is used, e.g. start x 20 and finish x 520 give distance 500.
		distance = Mathf.Abs( StartPosition.x -FinalPosition.x );// Checking the distance travelled
			}
    }
	
    // To Show Characters
    void ShowChar()
    {
			if(Menu_BikeMaster.IsMultiPlayer)
			{
		RBikeOpponent ops = OpponentBike.GetComponent<RBikeOpponent>();
		ops.SetHelmetTexture(helmets[StaticVariables_m.PlayerBikeNo]);
		ops.SetCharJacketTexture(jackets[StaticVariables_m.PlayerBikeNo]);
		ops.SetCharPantTexture(pants[StaticVariables_m.PlayerBikeNo]);
			
                 // Collision testing is switched off on every tester under the opponent bike, 2D
                 // and 3D alike.
                 CollisionTester2D[] collisionTesters2D=OpponentBike.GetComponentsInChildren<CollisionTester2D>();
		     RCollisionTester[] rCollisionTesters=OpponentBike.GetComponentsInChildren<RCollisionTester>();
				
		     foreach(CollisionTester2D ct in collisionTesters2D)
		     {
		     	ct.enabled=false;
		     }
		     foreach(RCollisionTester ct in rCollisionTesters)
		     {
		     	ct.enabled=false;
		     }
			}
		RBike obj = Bike.GetComponent<RBike>();
		// Helmet and jacket numbers are 1-based, so number 1 selects element 0.
		obj.SetHelmetTexture(helmets[StaticVariables_m.HelmatNo-1]);
		obj.SetCharJacketTexture(jackets[StaticVariables_m.JacketNo-1]);
		obj.SetCharPantTexture(pants[current_pant-1]);
			
	     	// Publishes the player's RBike through a static field so other code can reach it.
	     	RBike.obj=obj;
    }
	
	// Ready,Go! before every match
    public void ShowStart()
    {
		CancelInvoke("waitingAnim");
		StartText.alignment = TextAnchor.MiddleCenter;
		iTween.ScaleFrom(StartText.gameObject,iTween.Hash("x",3,"y",3));
		Debug.Log("start text "+startVal);
		// Each call shows the next step: calls 1-3 show 1, 2, 3, and call 4 shows Go, stops the
		// repetition, unpauses and hides the text 0.5 s later.
		switch (startVal)
		{
			case 0:
				startVal++;
				StartText.text = startVal.ToString();
				break;
			case 1:
				startVal++;
				StartText.text = startVal.ToString();
				break;
			case 2:
				startVal++;
				StartText.text = startVal.ToString();
				break;
			case 3:
				startVal++;
				StartText.text = "Go";
				CancelInvoke("ShowStart");
				IsGamePaused = false;
				Invoke("stratmatch",0.5f);
				break;
			case 4:
				Debug.Log("case 4");
				IsGamePaused = false;
				StartText.gameObject.SetActive(false);
				break;
		}
	}
	
	void stratmatch()
	{
		StartText.gameObject.SetActive(false);
	}
	
	// In case of multiplayer we send player info for every 5 secs
	public void SendPlayerInfo()
	{
		DemoGUI.Instance.GameInstance.SendOpponentPosition();
	}
	
	void Update()
	{
		if(Menu_BikeMaster.IsMultiPlayer)
		{
			// Example: with distance 500, a bike 250 units past the start gives 0.5, moving the
			// pointer 500 along x when PointerToTravel is 1000; the clamp caps progress at 1 past
			// the finish.
			float distanceTravelled = Mathf.Abs(Bike.transform.position.x - StartPosition.x);
			float travelledPercentage = distanceTravelled / distance;
			travelledPercentage = Mathf.Clamp(travelledPercentage,0f,1f);
			
			distanceTravelled = Mathf.Abs(OpponentBike.transform.position.x - StartPosition.x);
			float OpponentTravelledPercentage = distanceTravelled / distance;
			OpponentTravelledPercentage = Mathf.Clamp(OpponentTravelledPercentage,0f,1f);
			
			Vector3 pointerPosition = PointerInitialPosition;
			pointerPosition.x += travelledPercentage * PointerToTravel;
			PointerSelf.transform.localPosition = pointerPosition;
			pointerPosition = PointerInitialPosition;
			pointerPosition.x += OpponentTravelledPercentage * PointerToTravel;
			PointerOpponent.transform.localPosition = pointerPosition;
		}
	}
}
