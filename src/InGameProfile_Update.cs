/*
 * Refreshes the profile picture and name from PlayerPrefs each time the panel is enabled.
 */
using UnityEngine;
using UnityEngine.UI;
public class InGameProfile_Update : MonoBehaviour 
{
		public Sprite[] msprite_profile = null;
	
		public Image ProfilePic = null;
		public Text profileNAme = null;
	
		void OnEnable ()
		{
				Invokedetails ();
		}
	private void Invokedetails ()
	{
		Debug.Log ("Profile Update");
				// The saved number indexes msprite_profile directly, so it must fall within the
				// array; a missing key reads as 0.
				ProfilePic.sprite = msprite_profile [PlayerPrefs.GetInt (StaticVariables_m.ProfilePicNo)];
				profileNAme.text = PlayerPrefs.GetString (StaticVariables_m.ProfileName);
	}
}
