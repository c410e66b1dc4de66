/*
 * Drives the bike page camera: each show method stops the bike rotation, records which part is
 * shown, moves the camera to a preset point and narrows the view to 20 degrees. Going back from a
 * part view returns to point 0 at 60 degrees. Going back with no part open closes the bike page
 * and returns to the menu. The static Instance is set in Awake.
 */
using UnityEngine;

public class UIcameraFunctions_m : MonoBehaviour {

	public static UIcameraFunctions_m Instance;
	[Header ("CAMERA")]
	public GameObject[] ArrayCamerapos;
	public GameObject _myCamera;
	public float MfMoveSpeed;
	/// <summary>
	/// Empty means no part view is open, which is the case PressBackFrombikePage branches on.
	/// </summary>
	public string BikePageStatus = string.Empty;

	void Awake()
	{
		Instance = this;
	}

	public void TyreShow()
	{
		BikeRotation_m.Instance.mbHit = true;
		BikeRotation_m.Instance.StopBikeRotation();
		BikePageStatus = "Tyre";
		ChangeCameraPosition(2);
		_myCamera.GetComponent<Camera> ().fieldOfView = 20;

	}

	public void SuspensionShow()
	{
		BikeRotation_m.Instance.mbHit = true;
		BikeRotation_m.Instance.StopBikeRotation();
		BikePageStatus = "Suspension";
		ChangeCameraPosition(1);
		_myCamera.GetComponent<Camera> ().fieldOfView = 20;

	}

	public void EngineShow()
	{
		BikeRotation_m.Instance.mbHit = true;
		BikeRotation_m.Instance.StopBikeRotation();
		BikePageStatus = "Engine";
		ChangeCameraPosition(3);
		_myCamera.GetComponent<Camera> ().fieldOfView = 20;
	}

	public void PressBackFrombikePage()
	{
		if(BikePageStatus != string.Empty)
		{
			BikeRotation_m.Instance.mbHit = false;
			BikePageStatus = string.Empty;
			ChangeCameraPosition(0);
			_myCamera.GetComponent<Camera> ().fieldOfView =60;
		}
		else
		{
			UI_mananger_m.Instance.CloseBikePage();
			UI_mananger_m.Instance.ShowMenuPage();
			UI_mananger_m.Instance.RotatecameraToScene(0);
		}
	}

	public void ChangeCameraPosition(int IndexNo)
	{

		iTween.MoveTo(_myCamera, iTween.Hash("position", ArrayCamerapos[IndexNo].transform.position, "time", MfMoveSpeed, "easetype", iTween.EaseType.easeInOutSine));
		// Rotation snaps at once while the position tweens over MfMoveSpeed seconds.
		_myCamera.transform.localEulerAngles = ArrayCamerapos[IndexNo].transform.eulerAngles;
	}
}
