/*
 * Pushes its body along its local right axis while it touches the object named "Constant (4)",
 * once Startnow has set Isstart. The force is mass times Speedmove on each physics step while the
 * body is below Maxspeed.
 */
using UnityEngine;

public class Movefwd : MonoBehaviour 
{
	
	Rigidbody2D Rigidobj;
	public bool Isstart;
	public float Speedmove= 5f;
	public float Maxspeed= 5f;
	// Use this for initialization
	void Start () 
	{
		if(GetComponent<Rigidbody2D>())
		{
			Rigidobj = GetComponent<Rigidbody2D>();
		}
	}
	void OnCollisionStay2D(Collision2D coll)
	{
		if(coll.gameObject.name =="Constant (4)" && Isstart)
		{
			if(Rigidobj.velocity.magnitude < Maxspeed)
			{
				// For example, mass 2 and Speedmove 5 give a force of 10. Force stops being added
				// once speed reaches 5. The check runs before the push, so one step can go
				// slightly over the limit.
				Rigidobj.AddForce( (transform.right * Rigidobj.mass)*Speedmove);
			}
		}
	}
	public void Startnow()
	{
		Isstart = true;
	}
}
