using UnityEngine;

/// <summary>
/// The pause popup of a race. Open stops time-scaled play; Close resumes it.
/// </summary>
public class Pause_BikeMaster : MonoBehaviour {

	public void Open()
	{
		gameObject.SetActive(true);
		Time.timeScale = 0;
	}

	public void Close()
	{
		gameObject.SetActive(false);
		Time.timeScale = 1;
	}
}
