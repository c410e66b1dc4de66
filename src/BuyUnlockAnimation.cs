/*
 * Pulses a button between normal and 1.1 scale with a ping-pong iTween from Start and removes the
 * tween on disable; two checks hide the parent button once all bikes or fifteen levels are
 * unlocked.
 */
using UnityEngine;
using System.Collections;

public class BuyUnlockAnimation : MonoBehaviour
{
	void OnEnable () 
	{
	
	}
	// Use this for initialization
    void Start()
    {
        if (gameObject != null)
        {
            PlayBtnAnimation();
        }
    }
	void OnDisable()
	{
        StopTweenBtn();
	}
    private void PlayBtnAnimation()
    {
        iTween.ScaleTo(gameObject, iTween.Hash("Scale", new Vector3(1.1f, 1.1f, 1.1f), "time", 1f, "easetype", iTween.EaseType.easeInOutBack, "LoopType", iTween.LoopType.pingPong));
    }
    public void UnlockBikeBtn()
    {
        // Acts only on the object with that name, so the same component can sit on other buttons.
        if (gameObject.name == "Text_Btn_UnlockAllBikes")
        {
            if (PlayerPrefs.GetString(StaticVariables_m.UnlockedBikeStatus) == "1111")
            {
                transform.parent.gameObject.SetActive(false);
            }
        }
    }
    public void UnlockLevelBtn()
    {
        if (gameObject.name == "Text_Btn_UnlockAllLevels")
        {
            // Falls back to 1 when no value is saved.
            if (PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked, 1) >= 15)
            {
                transform.parent.gameObject.SetActive(false);
            }
        }
    }
    public void StopTweenBtn()
    {
         // Destroying the iTween component stops the looping scale tween.
         if(GetComponent<iTween>())
            Destroy(GetComponent<iTween>());
    }
    #region UnusedCoRoutine
    /// <summary>
    /// Waits _delay seconds, then starts a linear 0.9 scale pulse.
    /// </summary>
    private IEnumerator DelayInTween(float _delay)
    {
        if (gameObject != null)
        {
            yield return new WaitForSeconds(_delay);
            iTween.ScaleTo(gameObject, iTween.Hash("Scale", new Vector3(0.9f, 0.9f, 0.9f), "time", 1, "easetype", iTween.EaseType.linear, "LoopType", iTween.LoopType.pingPong));
        }
    }
    #endregion
}
