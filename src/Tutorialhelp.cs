/*
 * Runs the editor tutorial. In help mode, Start locks the toolbar, shows help image 1 and narrows
 * the object list to inventory entries. Each Nexthelp call acts on the step in Helpcount. It
 * usually stores an image number and position in statics, and CallAfterDlay shows them 0.5 s later
 * through ShowHelp. ShowHelp swaps the visible tutorial image, places the arrow or help panel, and
 * reveals the end point or test level button for later images.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class Tutorialhelp : MonoBehaviour {
	/// <summary>
	/// While true, Awake zeroes Helpcount and Start runs the tutorial setup.
	/// </summary>
	public static bool HelpMode=true;
	public static int Helpcount;
	public GameObject Objlistpar,Themeslistpar;
	public GameObject Inventorybtn,Themebtn,Scorebar;
	public GameObject Inventorylist;
	public static Tutorialhelp Obj;
	public GameObject Help_images;
	public GameObject Snapbtn,Themesbtn;
	public GameObject Endpointbtn,Startpointbtn,Testlevelbtn;
	public GameObject HelpHolder;
	public GameObject Arrow;
	public GameObject Arrow2,Arrow3;
	public InventoryList _Inventlist;
	public MainView _mainview;
	/// <summary>
	/// Reads Helpcount without changing it. Values outside 1 to 8 do nothing.
	/// </summary>
	public void Nexthelp(){
		Debug.Log("help count "+Helpcount);
				switch(Helpcount){
				case 1:backBg.SetActive(false);
				HelpHolder.SetActive(false);
				break;
				case 2:HelpHolder.SetActive(false);

				HelpNum=2;Xpos=-401;Ypos=119;
			
				
				Invoke("CallAfterDlay",0.5f);
					
					HighlightArea.SetActive(true);
				break;
				case 3:Debug.LogError("Nothing to do something wnt wrong!");
				backBg2.SetActive(true);
				HelpNum=3;

				Invoke("CallAfterDlay",0.5f);
				
			
				Xpos=40;Ypos=-87;
				break;
				// Step 4 repeats step 3's image and position.
				case 4:backBg2.SetActive(true);
				HelpNum=3;
				
				Invoke("CallAfterDlay",0.5f);
				
				Xpos=40;Ypos=-87;
				break;
				// Shows image 4 at once with no arrow. CallAfterDlay shows it again 0.5 s later at
				// the Xpos and Ypos left by an earlier step.
				case 5:HelpNum=4;
				ShowHelp(HelpNum,0f,0f,4);
				Invoke("CallAfterDlay",0.5f);

				break;
				case 6:
					HelpNum=5;
				Xpos=35;Ypos=-92;
				Invoke("CallAfterDlay",0.5f);
				break;
				// HelpNum 6 is recorded here but not shown.
				case 7:
					HighlightArea.SetActive(false);
					backBg2.SetActive(false);
				HelpNum=6;
				HelpHolder.SetActive(false);
			
				break;
				case 8:
					HelpNum=7;
					backBg2.SetActive(true);
				Invoke("CallAfterDlay",0.5f);
				okBtn.SetActive(true);
				break;
				}

	}

	/// <summary>
	/// Reads the static values when it runs, not when it was scheduled.
	/// </summary>
	void CallAfterDlay(){
		ShowHelp(HelpNum,Xpos,Ypos,5);
	}

	void Awake(){
		HelpHolder.SetActive(false);


		Obj=this;
		if(HelpMode){
				Helpcount=0;
				}
	}
	/// <summary>
	/// After 1 s, Disableallbtns (which also shows help 1) and Checknow run. After 2 s the
	/// inventory scroll is frozen.
	/// </summary>
	void Start(){
		if(HelpMode){
			Help_images.SetActive(false);
					Invoke("Disablescrollbar",2f);
			Invoke("Disableallbtns",1f);
			Invoke("Checknow",1);
		}
	}
	public void gotoEditor(){
		AllMenuController_BikeMaster.startwithPage = 2;
		loading.LoadTheLevel("MENU_BIKEMASTER");
	}
	public GameObject okBtn;
	public GameObject backBg;
	public GameObject backBg2;
	public GameObject HighlightArea;

	/// <summary>
	/// One-based image number; ShowHelp indexes tutImages with HelpNum - 1.
	/// </summary>
	public static int HelpNum; 
	public static int Xpos,Ypos;
	public string Allimages="***********imgs****";
	/// <summary>
	/// Index of the last image shown, or -1 before any. Awake does not reset it.
	/// </summary>
	public static int prevhelpnum=-1;
	/// <summary>
	/// Directions 0 to 3 rotate and show the arrow and 4 hides it. 5 moves the help panel to (xpos,
	/// ypos). Example: ShowHelp(3, 40, -87, 5) shows tutImages[2] with the panel at (40, -87).
	/// </summary>
	public void ShowHelp(int HelpNum,float xpos=0,float ypos=0,int direction=4){//0isright,1isLeft,2isTop,3isbottom,4nesting
		Debug.Log("help show "+HelpNum);
		HelpHolder.SetActive(true);
		Help_images.SetActive(true);
		if(prevhelpnum>=0)
			Help_images.GetComponent<TutSprite>().tutImages[prevhelpnum].SetActive(false);
		Help_images.GetComponent<TutSprite>().tutImages[HelpNum-1].SetActive(true);
		prevhelpnum=HelpNum-1;
		Arrow.transform.localPosition=new Vector3(xpos,ypos,0);
		Arrow.SetActive(false);
		Arrow2.SetActive(false);
		Arrow3.SetActive(false);
		if(direction==5){
			Help_images.transform.localPosition=new Vector3(xpos,ypos,0);
		}
		switch(direction){

		case 0:Arrow.transform.localEulerAngles=new Vector3(0,0,0);
			Arrow.SetActive(true);
			break;
		case 1:Arrow.transform.localEulerAngles=new Vector3(0,0,180);
			Arrow.SetActive(true);
			break;
		case 2:Arrow.transform.localEulerAngles=new Vector3(0,0,180);
			Arrow.SetActive(true);
			break;
		case 3:Arrow.transform.localEulerAngles=new Vector3(0,0,270);
			Arrow.SetActive(true);
			break;
		case 4:Arrow.SetActive(false);
			break;
		}
		// Images 3 and 4 reveal the end point button with a second arrow. Image 5 swaps it for the
		// test level button and a third arrow.
		if(HelpNum==3||HelpNum==4){
			Endpointbtn.SetActive(true);
			Arrow2.transform.localEulerAngles=new Vector3(0,0,180);
			Arrow2.SetActive(true);
		}
		if(HelpNum==5){
			Endpointbtn.SetActive(false);
			Testlevelbtn.SetActive(true);
			Arrow3.transform.localEulerAngles=new Vector3(0,0,180);
			Arrow3.SetActive(true);
		}
	}

	/// <summary>
	/// Turns off the toolbar buttons and the InventoryObj entries, then shows help 1 at (-579, 72)
	/// with the arrow at angle 0.
	/// </summary>
	public void Disableallbtns(){//objlist,inventarybtn,snapbtn,Themebtn
		
		Inventorybtn.GetComponent<Button>().enabled=false;
		Snapbtn.GetComponent<Button>().enabled=false;
		Themebtn.GetComponent<Button>().enabled=false;
		Endpointbtn.GetComponent<Button>().enabled=false;
		Testlevelbtn.GetComponent<Button>().enabled=false;
	
		foreach (Transform t in Objlistpar.transform) {
			if(t.name=="InventoryObj"){
				t.GetComponent<Button>().enabled=false;
			}
		}
		ShowHelp(1,-579,72,0);
	}
	/// <summary>
	/// Enables only the children named InventoryObj. Every child of Objlistpar must carry a Button.
	/// </summary>
	void Checknow(){
		foreach (Transform t in Objlistpar.transform) {
			if(t.name=="InventoryObj"){
				t.GetComponent<Button>().enabled=true;
			}
			else{
				t.GetComponent<Button>().enabled=false;
			}
		}
	}
	void Disablescrollbar(){
		Inventorylist.GetComponent<ScrollRect>().enabled=false;
		}
	public void Disableobjbutton(){

		foreach (Transform t in Objlistpar.transform) {
			
			if(t.name=="InventoryObj"){
				t.GetComponent<Button>().enabled=false;
			}
		}
		Inventorybtn.GetComponent<Button>().enabled=false;
		}
	public void Enableendpoint(){
		Endpointbtn.GetComponent<Button>().enabled=true;
		
	}

	/// <summary>
	/// Only enables the end point button.
	/// </summary>
	public void HideRTController(){
		Enableendpoint();

		}

	public void DisbleStartPoint(){
		Startpointbtn.GetComponent<Button>().enabled=false;

	}
	// Update is called once per frame



	void Update () {
	
	}
}
