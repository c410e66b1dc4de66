/*
 * Loops two road pieces along z each frame to keep the menu scene moving. A piece below its lower
 * bound is nudged forward one unit per frame, and a piece that reaches 447.2114 snaps back to
 * local z 0.
 */
using UnityEngine;

public class menuCartRide : MonoBehaviour {

	public GameObject mainRoad1,mainRoad2;
   public static int showedtimes;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (mainRoad1.transform.position.z < -3174.573f)
        {
            mainRoad1.transform.localPosition = new Vector3(mainRoad1.transform.position.x, mainRoad1.transform.position.y, mainRoad1.transform.position.z + 1f);
        }
        if (mainRoad1.transform.position.z >= 447.2114f)
        {
            mainRoad1.transform.localPosition = new Vector3(mainRoad1.transform.position.x, mainRoad1.transform.position.y, 0f);
        }
        // mainRoad2 advances from any position below 447.2114, so it moves every frame until it
        // wraps.
        if(mainRoad2.transform.position.z <447.2114f)
        {
            mainRoad2.transform.localPosition = new Vector3(mainRoad2.transform.position.x ,mainRoad2.transform.position.y, mainRoad2.transform.position.z + 1f);
        }
        if (mainRoad2.transform.position.z >= 447.2114f)
		{
			mainRoad2.transform.localPosition=new Vector3(mainRoad1.transform.position.x,mainRoad2.transform.position.y,0f);
		}
	}
}
