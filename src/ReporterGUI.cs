/*
 * Hands each OnGUI pass to the Reporter on the same GameObject, found once in Awake.
 */
using UnityEngine;

public class ReporterGUI : MonoBehaviour
{
	Reporter reporter;

	public ReporterGUI ()
	{
	}

	
	void Awake()
	{
		reporter = gameObject.GetComponent<Reporter>();
	}
	
	void OnGUI()
	{
		reporter.OnGUIDraw();
	}
}
