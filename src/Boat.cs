using UnityEngine;

public class Boat : MonoBehaviour {
	
	float orgY;
	float waveSpeed = 1;
	float moveDis = 0.2f;

	// Use this for initialization
	void Start () {
		orgY = transform.position.y;
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Bobs 0.2 above and below the starting y, with a period of about 6.3 s when waveSpeed is
		// 1.
		transform.position = new Vector3(transform.position.x, orgY + moveDis * Mathf.Sin(Time.time * waveSpeed),  transform.position.z);
			
		// Rolls 3 degrees each way, about a quarter cycle out of step with the bob.
		transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y, 3  * Mathf.Sin(Time.time * waveSpeed + 1.5f));
		
	}
}
