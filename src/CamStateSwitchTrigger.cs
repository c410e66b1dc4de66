/*
 * When a Player-tagged collider enters this 3D trigger, the shared in-game camera state switches
 * to the value set on this component.
 */
using UnityEngine;

public class CamStateSwitchTrigger : MonoBehaviour
{
    public eInGameCamState enum_InGameCam;
    // Use this for initialization
    void Start()
    {
    }
        
    void OnTriggerEnter(Collider _enterTrig)
    {
        if (_enterTrig.gameObject.CompareTag("Player"))
        {
            StaticVariables_m.mInGameCamState = enum_InGameCam;
        }
    }
}
