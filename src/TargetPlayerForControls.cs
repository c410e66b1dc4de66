/*
 * Holds UI event triggers and a view reference, and detaches itself from its parent on wake.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class TargetPlayerForControls : MonoBehaviour
{
	public EventTrigger[] ets;

	public MainView mainVewRef;

	void Awake()
	{
		transform.parent = null;
	}
}
