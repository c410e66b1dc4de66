/*
 * Drives a 2D bike. Every frame Update turns both wheels with torque, caps forward speed at 10,
 * and spins the body while pose 2 is set and stoplift is false. On the menu page, Randomanim first
 * runs after 5 s and then every 3 s. It picks an Animator pose and moves refObj vertically to suit
 * that pose.
 */
using UnityEngine;

public class moveforward : MonoBehaviour {

	public GameObject refObj;
	public Rigidbody2D Rigidobj;
	public Rigidbody2D frontwheel;
	public Rigidbody2D rearwheel;
	public bool Isstart;
	public Animator anim;
	public int currentPose;

	private int prevNum;
	public float Speedmove=5f;
	public float Maxspeed=5f;
	public static bool stoplift =  false;
	// Use this for initialization
	void Start () {
	
		if(AllMenuController_BikeMaster.Gamestate_str =="menupage")	
		{
			Invoke("stoplifting" , 0.8f);
			Invoke("Randomanim" , 5f);
		}
	}                  
	void stoplifting()
	{
		stoplift = true;
	}
	
	void Randomanim()
	{
		// The int overload of Random.Range excludes the upper bound, so number is 0 or 1.
		int number = Random.Range(0,2);
		
		stoplift = true;
		anim.SetInteger("CharPoseNo" , number);
		currentPose = number;

		// Only a change of pose resets the body's rotation and sets refObj's height: -2.31 for
		// pose 2, otherwise 1.17.
		if(currentPose != prevNum)
		{
			Rigidobj.transform.eulerAngles = new Vector3(0,0,0);

			refObj.transform.position = new Vector3(refObj.transform.position.x ,1.17f ,refObj.transform.position.z);
			
			if(currentPose == 2)
			{
				refObj.transform.position = new Vector3(refObj.transform.position.x ,-2.31f ,refObj.transform.position.z);
				
				// Lifting is allowed for 0.8 s, after which stoplifting sets the flag again.
				stoplift = false;
				
				Invoke("stoplifting" , 0.8f);
			}
			else
			{
				refObj.transform.position = new Vector3(refObj.transform.position.x ,1.17f ,refObj.transform.position.z);

				Rigidobj.transform.eulerAngles = new Vector3(0,0,0);
			}
			
		}
		
		prevNum = currentPose;
		
		// Randomanim reschedules itself, so it keeps running every 3 s after the first run.
		Invoke("Randomanim" , 3f);
	}

			// Update is called once per frame
	void Update ()
	{
		frontwheel.AddTorque(-30f);
		rearwheel.AddTorque(-30f);
		
		// Only x above 10 is clamped; y is kept, and the z of the Vector3 is dropped when it is
		// assigned to the 2D velocity.
		if(Rigidobj.velocity.x>=10)
		{	
			Rigidobj.velocity=new Vector3(10,Rigidobj.velocity.y,0);
		}
		
		if(currentPose == 2 && !stoplift)
			Rigidobj.angularVelocity = 100f;
		else
			Rigidobj.angularVelocity = 0f;
	}
	
}
