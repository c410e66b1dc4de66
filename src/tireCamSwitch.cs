/*
 * Reacts to trigger volumes the bike passes through and publishes the results in static flags.
 * camTrigger requests a camera change, and Booster pushes the body for about a second. Dynamite
 * crashes the bike, plays an explosion and blasts the parts apart for a second. savePoint records
 * a respawn position.
 */
using UnityEngine;
using System.Collections;

public class tireCamSwitch : MonoBehaviour {
	float boostValue;
	/// <summary>
	/// These are static, so every instance sees and clears the same flags.
	/// </summary>
	public static   bool boosterEnable,bombblasted;
	GameObject obj,frontFork,rearfork,frontWheel,rearWheel;
	public ParticleEmitter firee;
	public ParticleSystem explosion1;
	static GameObject explosionObj;
	public static bool changeCamAngle=false;
	public  static Vector3 bikeposNew;
	public static bool savedPoint;
	void Start () {
		obj=GameObject.Find("body");
		if(explosion1)
			explosionObj=explosion1.gameObject;
	}
	

	void FixedUpdate () {
		if(boosterEnable){
			// A new timer is started on every physics step while boosting. The first one to finish
			// clears the flag about one second after the booster was hit, which ends the 1500-unit
			// push along x.
			StartCoroutine("delayToBooster");
			print(boostValue+" valuee");
       obj.GetComponent<Rigidbody>().AddForce(1500,0,0);

			if(firee){
				firee.Emit();
				firee.transform.position=transform.position-new Vector3(0.3f,0f,-0.2f);
			}
		}
	

	}

    void Update()
    {
        if (bombblasted)
        {
            // These forces repeat every frame while the flag holds. A timer started on the first
            // frame clears the flag after one second.
            StartCoroutine("bombblasted_a");
            frontWheel = GameObject.Find("front wheel");
            rearWheel = GameObject.Find("rear wheel");
            if (obj && obj.GetComponent<Rigidbody>())
            {
                obj.GetComponent<Rigidbody>().AddForce(-200, 400, 0);

            }
            frontWheel.GetComponent<Rigidbody>().AddForce(-30, 50, 0);

            rearWheel.GetComponent<Rigidbody>().AddForce(-10, 10, 0);



        }
    }








	private  IEnumerator bombblasted_a()
	{
		yield return new WaitForSeconds(1);
		bombblasted=false;
	}




	private  IEnumerator delayToBooster()
	{
		yield return new WaitForSeconds(1);
		boosterEnable=false;
	}

	void OnTriggerEnter(Collider cols)
	{
        GameObject groundObj = GameObject.Find("polySurface1");

        if (cols.gameObject.name == "camTrigger") {
			changeCamAngle=true;
		}
		if(cols.gameObject.name =="Booster"){
			boosterEnable=true;
			print("boosterEnable"+boosterEnable);
			boostValue =cols.transform.eulerAngles.z;
		}
		if(cols.gameObject.name=="Dynamite"){
			// explosionObj is the explosion1 the scene gives; without one there is no blast to place.
			if(explosionObj)
				explosionObj.transform.position=cols.gameObject.transform.position;
          Motorcycle_Controller.crash = true;
			bombblasted=true;
			print(gameObject.transform.parent.tag+":: BombTag");
			if(explosionObj &&!explosionObj.GetComponent<ParticleSystem>().isPlaying){
				explosionObj.GetComponent<ParticleSystem>().Play();
			}

		frontFork = GameObject.Find("front fork");
		rearfork = GameObject.Find("rear fork");

			// The forks are hidden only when polySurface1 is found along with both forks.
			if(groundObj && frontFork && rearfork ){
				frontFork.SetActive(false);
				rearfork.SetActive(false);


			}
		}

		// bikeposNew keeps the last save point touched. savedPoint stays true once set, since
		// nothing here resets it.
		if(cols.gameObject.name=="savePoint"){
			savedPoint=true;
			bikeposNew=cols.gameObject.transform.position;
		}

	}



}
