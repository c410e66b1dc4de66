/*
 * Runs a menu scene with level selection and an upgrade shop for five item kinds: bikes, helmets,
 * packs, jerseys and paint, where paint is stored under the trouser keys. Start resets the shared
 * static state, fills in missing PlayerPrefs keys through Checkgameenums, then fades every button
 * by its lock state through Checklocks. Each mouse press goes to clickcontrol, which opens the
 * upgrade page for an unlocked level, previews a clicked item and shows its price, or, on the Buy
 * button, passes the pending item to Checkstatus. Ownership of each kind is a nine-character
 * PlayerPrefs string in which '1' at index j means item j+1 is owned, and Checkstatus spends
 * Earnedcash and flips that character.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
	GUIText Cost;
	GUIText Earnedcash;
	GUITexture Buy;
	/// <summary>
	/// bikenumber, helmetcount, jerseycount, packcount and paintcount follow the item last clicked,
	/// whether it is owned or not; Start resets each to 1.
	/// </summary>
	public static int bikenumber;
	public static int helmetcount;
	public static int jerseycount;
	public static int packcount;
	public static int paintcount;
	public static int Levelnumber;
	/// <summary>
	/// countbike, counthelmet, countjersey, countpack and countpaint change only when the clicked
	/// item is owned or has just been bought, so they hold the last owned selection of each kind.
	/// </summary>
	public static int countbike;
	public static int counthelmet;
	public static int countjersey;
	public static int countpack;
	public static int countpaint;




	public static int skyboxnumber;
	/// <summary>
	/// Price tables are indexed by item number 1 to 9, because clickcontrol reads index j+1; index
	/// 0 is never read, and item 1 can never be bought. For example, the third helmet costs
	/// helmetcost[3] = 400. Paint items are priced from trousercost.
	/// </summary>
	private int[] helmetcost = new int[]{0,500,200,400,600,1000,1200,1500,2200,2800};
	private int[] trousercost = new int[]{0,500,300,500,800,1200,1500,1800,3000,4000};
	private int[] jacketcost = new int[]{0,500,300,500,800,1200,1500,1800,3000,4000};
	private int[] bikecost = new int[]{0,500,15000,25000,40000,50000,100000,120000,180000,200000};
	private int[] packcost = new int[]{0,1000,15600,26000,41600,53000,104000,124000,186000,208000};
	private string Upgradename;
	private bool islevels;
	public static int lvldistance=1;
	private bool isbike;
	private bool ishelmet;
	private bool ispack;
	private bool isjersey;
	private bool ispaint;
	private bool inupgrade;
	/// <summary>
	/// Set by a successful purchase and cleared on every item click; while it is true, the Buy
	/// button does nothing.
	/// </summary>
	private bool ispurchased;
	private bool isfreecoins;
	private bool isbuycoins;
	private int levelcount;
	private int camview;
	public static bool Isdialymode=false;
	/// <summary>
	/// Number of the locked item waiting to be bought, set when that item is clicked; Checkstatus
	/// resets it to 0 after a sale.
	/// </summary>
	private int checkstatusnumber;
	private int costupgrade;
	public static bool islevelcomplete=false;
	public static string _playername=string.Empty;
	public static bool Iscreatenew=false;
	public static bool InCrateLvl=false;
	public static bool InDownloadLvl=false;
	// Use this for initialization
	void Start () {
		MainView.nowinTestMode=false;
		prevCreated.lvledit=false;
		BodyTriggerCs.EditorlevelComplete=false;
		BodyTriggerCs.Islevelcompleted = false;
		Editortarget.isreset=true;
		triggercheck.savepos = Vector3.zero;
		InCrateLvl = false;
		InDownloadLvl = false;
		Isdialymode = false;
		skyboxnumber = -1;
		lvldistance = 1;
		Iscreatenew=false;
		GetComponent<AudioSource>().Play ();
		Levelnumber = 1;
		levelcount = 0;
		bikenumber = 1;
		helmetcount=1;
		jerseycount=1;
		packcount=1;
		paintcount=1;
		countbike=1;
		counthelmet=1;
		countjersey=1;
		countpack=1;
		countpaint=1;
		camview=1;
		Cost = GameObject.Find ("Cost").GetComponent<GUIText> ();
		Earnedcash = GameObject.Find ("Earnedcash").GetComponent<GUIText> ();
		Earnedcash.fontSize=Screen.width/30;
		Cost.fontSize=Screen.width/30;
		Cost.text = string.Empty;
		// Before Checkgameenums runs on a first launch, the key is missing and GetInt returns 0,
		// so the label reads 0.
		Earnedcash.text = (PlayerPrefs.GetInt (gameEnum.Earnedcash)).ToString();
		Buy = GameObject.Find ("Buy").GetComponent<GUITexture> ();
		Buy.GetComponent<GUITexture> ().texture = Resources.Load ("Available") as Texture2D;
		// LevelsUnlocked defaults to 4 when it is unset; Levelnumber takes the unlocked count only
		// while it is at most 14, and otherwise stays 1.
		if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked, 4) <= 14) {
			Levelnumber = PlayerPrefs.GetInt (gameEnum.LevelsUnlocked, 4);
		}
		// Checkgameenums must run before Checklocks, because Checklocks and clickcontrol index the
		// unlock strings at positions 0 to 8, and a missing key would give an empty string.
		Checkgameenums ();
		Checklocks ();

	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			clickcontrol (Input.mousePosition);
		}
	}
	private void clickcontrol(Vector2 pos){
		// Level buttons Level1 to Level13 respond only when LevelsUnlocked is at least their
		// number. A hit closes level selection, opens the upgrade page and slides the Buy, Cost,
		// Bikedetails and upgradePlay objects into place.
		for (int i=1;i<14;i++){
			if (GameObject.Find("Level"+i).GetComponent<GUITexture>().GetScreenRect().Contains(pos)&&PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=i){
				Menu_Vallavex.levelSelectionDown ();
				Menu_Vallavex.upgradePageUp (); // opening upgrade page
				Levelnumber=i;
				iTween.MoveTo(GameObject.Find ("Buy"),iTween.Hash("y",0.4,"time",0.5,"delay",0,"easeType","easeOutExpo"));
				iTween.MoveTo(GameObject.Find ("Cost"),iTween.Hash("y",0.46,"time",0.5,"delay",0,"easeType","easeOutExpo"));
				iTween.MoveTo(GameObject.Find ("Bikedetails"),iTween.Hash("y",0.65,"time",0.5,"delay",0.05,"easeType","easeOutExpo"));
				iTween.MoveTo(GameObject.Find ("upgradePlay"),iTween.Hash("y",0.3746055,"time",0.8,"delay",0.05,"easeType","easeOutExpo"));


			}
		}
		// Checks item buttons 1 to 9 of every kind; j is the zero-based index into the unlock
		// strings, and j+1 is the item number used for object names, prices and the static
		// counters.
		for (int j=0;j<9;j++){
			if (GameObject.Find ("Bike"+(j+1)).GetComponent<GUITexture>().GetScreenRect().Contains(pos)){
				Upgradename="Bike";
				ispurchased=false;
				string bikelvls=PlayerPrefs.GetString(gameEnum.Bikesunlocked);
				char lvlcheck=bikelvls[j];
				bikenumber=j+1;
				biketexturechange.isbikeclicked=true;
				GameObject.Find("Bikedetails").GetComponent<GUITexture>().texture=Resources.Load("Bikes/Bike" + (j+1)+"details") as Texture2D;
				GameObject g=Instantiate(Resources.Load("HelixHealing") as GameObject,GameObject.Find("Bikeparticlepos").transform.position,GameObject.Find("Bikeparticlepos").transform.rotation);
				Destroy(g,2);
				iTween.MoveTo(GameObject.Find ("BikeBody"),iTween.Hash("y",-1.16,"time",0.5,"delay",0,"easeType","easeInExpo"));
				iTween.MoveTo(GameObject.Find ("BikeBody"),iTween.Hash("y",0.0636,"time",0.5,"delay",0.75,"easeType","easeOutElastic"));
				// An owned bike ('1') becomes the owned selection and the Buy button shows
				// Available; a locked bike stores its number for purchase and shows its price. The
				// other four kinds follow the same pattern.
				if (lvlcheck=='1'){
					countbike=j+1;
					Cost.text=string.Empty;
					Buy.GetComponent<GUITexture>().texture=Resources.Load("Available") as Texture2D;
				}
				else{
					checkstatusnumber=j+1;
					Cost.text=bikecost[j+1].ToString();
					Buy.GetComponent<GUITexture>().texture=Resources.Load("Buy") as Texture2D;
				}
			}
			// Example: clicking Helmet3 gives j = 2. With the default string 100000000, lvls[2] is
			// '0', so checkstatusnumber becomes 3 and Cost shows 400.
			if (GameObject.Find ("Helmet"+(j+1)).GetComponent<GUITexture>().GetScreenRect().Contains(pos)){
				helmetcount=j+1;
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewhelmettexture();
				Upgradename="Helmet";
				ispurchased=false;
				print ("times"+(j+1));
				string lvls=PlayerPrefs.GetString(gameEnum.Helmetsunlocked);
				char lvlcheck=lvls[j];
				if (lvlcheck=='1'){
					counthelmet=j+1;
					Cost.text=string.Empty;
					Buy.GetComponent<GUITexture>().texture=Resources.Load("Available") as Texture2D;
				}
				else
				{

					checkstatusnumber=j+1;
					Cost.text=helmetcost[j+1].ToString();
					Buy.GetComponent<GUITexture>().texture=Resources.Load("Buy") as Texture2D;
				}
			}
			if (GameObject.Find ("Jacket"+(j+1)).GetComponent<GUITexture>().GetScreenRect().Contains(pos)){
				Upgradename="Jersey";
				ispurchased=false;
				string lvls=PlayerPrefs.GetString(gameEnum.Jerseyunlocked);
				char lvlcheck=lvls[j];
				jerseycount=j+1;
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewjersytexture();
				if (lvlcheck=='1'){
					countjersey=j+1;
					Cost.text=string.Empty;
					Buy.GetComponent<GUITexture>().texture=Resources.Load("Available") as Texture2D;
				}
				else
				{
					checkstatusnumber=j+1;
					Cost.text=jacketcost[j+1].ToString();
					Buy.GetComponent<GUITexture>().texture=Resources.Load("Buy") as Texture2D;
				}
			}
			// A pack click also sets bikenumber to the pack number and plays the same bike swap
			// animation, and an owned pack updates countbike as well as countpack.
			if (GameObject.Find ("Pack"+(j+1)).GetComponent<GUITexture>().GetScreenRect().Contains(pos)){
				print(string.Empty+PlayerPrefs.GetString(gameEnum.Packsunlocked));
				Upgradename="Pack";
				ispurchased=false;
				string lvls=PlayerPrefs.GetString(gameEnum.Packsunlocked);
				char lvlcheck=lvls[j];
				packcount=j+1;
				bikenumber=packcount;//bikepackchange
				biketexturechange.isbikeclicked=true;
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewpacktexture();
				GameObject g=Instantiate(Resources.Load("HelixHealing") as GameObject,GameObject.Find("Bikeparticlepos").transform.position,GameObject.Find("Bikeparticlepos").transform.rotation);
				Destroy(g,2);
				iTween.MoveTo(GameObject.Find ("BikeBody"),iTween.Hash("y",-1.16,"time",0.5,"delay",0,"easeType","easeInExpo"));
				iTween.MoveTo(GameObject.Find ("BikeBody"),iTween.Hash("y",0.0636,"time",0.5,"delay",0.75,"easeType","easeOutElastic"));
				if (lvlcheck=='1'){
					countpack=j+1;
					countbike=countpack;
					Cost.text=string.Empty;
					Buy.GetComponent<GUITexture>().texture=Resources.Load("Available") as Texture2D;
				}
				else{
					checkstatusnumber=j+1;
					Cost.text=packcost[j+1].ToString();
					Buy.GetComponent<GUITexture>().texture=Resources.Load("Buy") as Texture2D;
				}
			}
			// Paint buttons use the trouser unlock key and trousercost, and they set Upgradename
			// to Trouser, which is the name Checkstatus matches.
			if (GameObject.Find ("Paint"+(j+1)).GetComponent<GUITexture>().GetScreenRect().Contains(pos)){
				Upgradename="Trouser";
				ispurchased=false;
				string lvls=PlayerPrefs.GetString(gameEnum.Trouserunlocked);
				char lvlcheck=lvls[j];
				paintcount=j+1;
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Viewpainttexture();
				if (lvlcheck=='1'){
					countpaint=j+1;
					Cost.text=string.Empty;
					Buy.GetComponent<GUITexture>().texture=Resources.Load("Available") as Texture2D;
				}
				else
				{
					checkstatusnumber=j+1;
					Cost.text=trousercost[j+1].ToString();
					Buy.GetComponent<GUITexture>().texture=Resources.Load("Buy") as Texture2D;
				}
			}

			// The Buy check sits inside the item loop, so it runs up to nine times per click.
			// After a sale, ispurchased is true and checkstatusnumber is 0, so the later passes
			// skip it.
			if (GameObject.Find ("Buy").GetComponent<GUITexture>().GetScreenRect().Contains(pos)){
				// Buying needs an item number above 1, no sale since the last item click, and a
				// Buy texture whose name is BUY.
				if (checkstatusnumber>1&&!ispurchased&& Buy.GetComponent<GUITexture>().texture.name=="BUY"){
					// When Cost shows NO CASH it is not parsed, so costupgrade keeps the price
					// parsed last and the purchase is tried again at that price.
					if (Cost.text!="NO CASH"){
						costupgrade=int.Parse(Cost.text);}
					if (costupgrade>0){
						Checkstatus(checkstatusnumber,costupgrade,Upgradename);
					}
				}
			}
		}
	}
	/// <summary>
	/// Charges upgradecost against Earnedcash and marks item Upgradenumber as owned in the string
	/// chosen by nameofupgrade. Example: Checkstatus(3, 400, "Helmet") with 1000 cash leaves 600
	/// and turns 100000000 into 101000000. With too little cash, nothing is stored and Cost shows
	/// NO CASH.
	/// </summary>
	private void Checkstatus(int Upgradenumber,int upgradecost,string nameofupgrade){
		
		if (upgradecost<=PlayerPrefs.GetInt(gameEnum.Earnedcash)){
			ispurchased=true;
			print ("num and cost"+Upgradenumber+" "+upgradecost+"name "+Upgradename);
			PlayerPrefs.SetInt(gameEnum.Earnedcash, PlayerPrefs.GetInt(gameEnum.Earnedcash)-upgradecost);
			Earnedcash.text = (PlayerPrefs.GetInt (gameEnum.Earnedcash)).ToString();
			Menu_Vallavex.coinsformenu= Earnedcash.text;
			if (nameofupgrade=="Bike"){
				string bikelvls=PlayerPrefs.GetString(gameEnum.Bikesunlocked);
				char[] bikeunlckrep = bikelvls.ToCharArray ();
				// Upgradenumber is one-based, so the character at Upgradenumber-1 belongs to that
				// item.
				bikeunlckrep [Upgradenumber-1] = '1';
				bikelvls = new string (bikeunlckrep);
				PlayerPrefs.SetString (gameEnum.Bikesunlocked,bikelvls);
				countbike=Upgradenumber;
				biketexturechange.isbikeclicked=true;//bikepackchange

				print("In bike");
			}
			if (nameofupgrade=="Helmet"){
				string helmetlvls=PlayerPrefs.GetString(gameEnum.Helmetsunlocked);
				char[] helmetlckrep = helmetlvls.ToCharArray ();
				helmetlckrep [Upgradenumber-1] = '1';
				helmetlvls = new string (helmetlckrep);
				PlayerPrefs.SetString (gameEnum.Helmetsunlocked,helmetlvls);
				counthelmet=Upgradenumber;
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changehelmettexture();
				print("In Helmet");
			}
			if (nameofupgrade=="Jersey"){
				string jerseylvls=PlayerPrefs.GetString(gameEnum.Jerseyunlocked);
				char[] jerseylckrep = jerseylvls.ToCharArray ();
				jerseylckrep [Upgradenumber-1] = '1';
				jerseylvls = new string (jerseylckrep);
				PlayerPrefs.SetString (gameEnum.Jerseyunlocked,jerseylvls);
				countjersey=Upgradenumber;
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changejersytexture();
				print("In Jersey");
			}
			if (nameofupgrade=="Pack"){
				string bikepacklvls=PlayerPrefs.GetString(gameEnum.Packsunlocked);
				char[] bikepacklckrep = bikepacklvls.ToCharArray ();
				bikepacklckrep [Upgradenumber-1] = '1';
				bikepacklvls = new string (bikepacklckrep);
				PlayerPrefs.SetString (gameEnum.Packsunlocked,bikepacklvls);
				countpack=Upgradenumber;
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changepacktexture();
				print("In Pack");
			}
			if (nameofupgrade=="Trouser"){
				string trousersylvls=PlayerPrefs.GetString(gameEnum.Trouserunlocked);

				char[] trouserslckrep = trousersylvls.ToCharArray ();
				trouserslckrep [Upgradenumber-1] = '1';
				trousersylvls = new string (trouserslckrep);
				PlayerPrefs.SetString (gameEnum.Trouserunlocked,trousersylvls);
				countpaint=Upgradenumber;
				GameObject.Find("Helmetobj").GetComponent<Helmetchange>().Changepainttexture();
				print(string.Empty+trousersylvls+" "+trousersylvls+"num "+Upgradenumber);
				print("In Trouser");
			}
			// After any sale, the button returns to Available and Checklocks fades the buttons
			// again, so the new item shows at full alpha.
			Cost.text=string.Empty;
			Buy.GetComponent<GUITexture>().texture=Resources.Load("Available") as Texture2D;
			Checklocks();
			checkstatusnumber=0;
		}
		else
		{
			Cost.text="NO CASH";
		}
	}
	/// <summary>
	/// Writes defaults only for keys that are missing: score and cash 0, four levels unlocked, item
	/// 1 of each kind owned, and the string false for the remaining flags. Existing values are left
	/// as they are.
	/// </summary>
	private void Checkgameenums(){
		if (!PlayerPrefs.HasKey(gameEnum.Score)){
			PlayerPrefs.SetInt(gameEnum.Score,0);
		}
		if (!PlayerPrefs.HasKey(gameEnum.LevelsUnlocked)){
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,4);
		}
		for (int i=0;i<9;i++){
			if (!PlayerPrefs.HasKey(gameEnum.Bikesunlocked)){
				PlayerPrefs.SetString(gameEnum.Bikesunlocked,"100000000");
			}
			if (!PlayerPrefs.HasKey(gameEnum.Helmetsunlocked)){
				PlayerPrefs.SetString(gameEnum.Helmetsunlocked,"100000000");
			}
			if (!PlayerPrefs.HasKey(gameEnum.Packsunlocked)){
				PlayerPrefs.SetString(gameEnum.Packsunlocked,"100000000");
			}
			if (!PlayerPrefs.HasKey(gameEnum.Jerseyunlocked)){
				PlayerPrefs.SetString(gameEnum.Jerseyunlocked,"100000000");
			}
			if (!PlayerPrefs.HasKey(gameEnum.Trouserunlocked)){
				PlayerPrefs.SetString(gameEnum.Trouserunlocked,"100000000");
			}
		}
		if (!PlayerPrefs.HasKey(gameEnum.Earnedcash)){
			PlayerPrefs.SetInt(gameEnum.Earnedcash,0);
		}
		
		if (!PlayerPrefs.HasKey(gameEnum.Likeus)){
			PlayerPrefs.SetString(gameEnum.Likeus,"false");
		}
		if (!PlayerPrefs.HasKey(gameEnum.Share)){
			PlayerPrefs.SetString(gameEnum.Share,"false");
		}
		if (!PlayerPrefs.HasKey(gameEnum.Download)){
			PlayerPrefs.SetString(gameEnum.Download,"false");
		}
		if (!PlayerPrefs.HasKey(gameEnum.Booster)){
			PlayerPrefs.SetString(gameEnum.Booster,"false");
		}
		if (!PlayerPrefs.HasKey(gameEnum.Pro)){
			PlayerPrefs.SetString(gameEnum.Pro,"false");
		}
		if (!PlayerPrefs.HasKey(gameEnum.Super)){
			PlayerPrefs.SetString(gameEnum.Super,"false");
		}
		if (!PlayerPrefs.HasKey(gameEnum.Mega)){
			PlayerPrefs.SetString(gameEnum.Mega,"false");
		}
	}
	/// <summary>
	/// Fades Level1 to Level13 to alpha 1 when unlocked and to 0.15 otherwise, then fades each item
	/// button to 0.2 when its character is '0' and to 1 otherwise. Every fade starts after a 0.5
	/// second delay.
	/// </summary>
	private void Checklocks(){
		for (int i=0;i<13;i++){
			if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=i+1){
				iTween.FadeTo (GameObject.Find("Level"+(i+1)).gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			else{
				iTween.FadeTo (GameObject.Find("Level"+(i+1)).gameObject,iTween.Hash("alpha",0.15,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
		}
		for (int j=0;j<9;j++){
			string bikelocks=PlayerPrefs.GetString(gameEnum.Bikesunlocked);
			string helmetlocks=PlayerPrefs.GetString(gameEnum.Helmetsunlocked);
			string packlocks=PlayerPrefs.GetString(gameEnum.Packsunlocked);
			string jerseylocks=PlayerPrefs.GetString(gameEnum.Jerseyunlocked);
			string paintlocks=PlayerPrefs.GetString(gameEnum.Trouserunlocked);
			char bikelock=bikelocks[j];
			char helmetlock=helmetlocks[j];
			char packlock=packlocks[j];
			char jerseylock=jerseylocks[j];
			char paintlock=paintlocks[j];
			if (bikelock=='0'){
				iTween.FadeTo (GameObject.Find("Bike"+(j+1)).gameObject,iTween.Hash("alpha",0.2,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			else{
				iTween.FadeTo (GameObject.Find("Bike"+(j+1)).gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			if (helmetlock=='0'){
				iTween.FadeTo (GameObject.Find("Helmet"+(j+1)).gameObject,iTween.Hash("alpha",0.2,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			else{
				iTween.FadeTo (GameObject.Find("Helmet"+(j+1)).gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			if (packlock=='0'){
				iTween.FadeTo (GameObject.Find("Pack"+(j+1)).gameObject,iTween.Hash("alpha",0.2,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			else{
				iTween.FadeTo (GameObject.Find("Pack"+(j+1)).gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			if (jerseylock=='0'){
				iTween.FadeTo (GameObject.Find("Jacket"+(j+1)).gameObject,iTween.Hash("alpha",0.2,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			else{
				iTween.FadeTo (GameObject.Find("Jacket"+(j+1)).gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			if (paintlock=='0'){
				iTween.FadeTo (GameObject.Find("Paint"+(j+1)).gameObject,iTween.Hash("alpha",0.2,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
			else{
				iTween.FadeTo (GameObject.Find("Paint"+(j+1)).gameObject,iTween.Hash("alpha",1,"time",0.5f,"delay",0.5f,"easetype","easeOutExpo"));
			}
		}
	}
}
