using UnityEngine;
using UnityEngine.UI;

public class dailyBonusObj_BM : MonoBehaviour {
	//position and details of image in bonus page
	public Image tick;// tick icon this will be enable if player has collected reward for that particluar day 
	/// <summary>
	/// Refers to the scene's own image, not a copy.
	/// </summary>
	public Image thisImg; // this object original sprite not the clone.

}
