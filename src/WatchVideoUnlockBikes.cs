/*
 * Counts down the videos still needed to unlock a bike. The count is stored in PlayerPrefs under
 * "BikeNumber_" plus the bike number. BikeShown sets the starting count for bikes 1 to 3 the first
 * time it is called and shows or hides the counter. videoWatched lowers the count, and at zero
 * marks the bike unlocked in the status string and refreshes the bike display. staticScript points
 * at the enabled instance.
 */
using UnityEngine;
using UnityEngine.UI;
///
/// Here we unlock bikes with watching videos
/// 
public class WatchVideoUnlockBikes : MonoBehaviour
{
    public static WatchVideoUnlockBikes staticScript;
    public Text mtext_NumberOfVideos;
    void OnEnable()
    {
        // Only the first enabled instance is stored. OnDisable clears the field no matter which
        // instance is disabled.
        if (staticScript == null)
        {
            staticScript = this;
        }
    }
    void OnDisable()
    {
        if (staticScript != null)
        {
            staticScript = null;
        }
    }
    void Start()
    {
    }
    public void BikeShown(int _bikeValue)
    {
        // Bikes 1, 2 and 3 need 3, 5 and 7 videos. Any other value gets no key.
        if (!PlayerPrefs.HasKey("BikeNumber_" + _bikeValue))
        {
            Debug.Log("Setup Playerprefs");
            switch (_bikeValue)
            {
                case 1:
                    PlayerPrefs.SetInt("BikeNumber_" + _bikeValue, 3);
                    break;
                case 2:
                    PlayerPrefs.SetInt("BikeNumber_" + _bikeValue, 5);
                    break;
                case 3:
                    PlayerPrefs.SetInt("BikeNumber_" + _bikeValue, 7);
                    break;
            }
        }
        else
        {
            Debug.Log("Already Playerprefs");
        }
        // The count shown is read for StaticVariables_m.PlayerBikeNo, not for _bikeValue. An unset
        // key reads 0, which hides the counter.
        int _bikeNoOfVideo = PlayerPrefs.GetInt("BikeNumber_" + StaticVariables_m.PlayerBikeNo);
        if (_bikeNoOfVideo <= 0)
        {
            // HIDE AD
            mtext_NumberOfVideos.transform.parent.gameObject.SetActive(false);
        }
        else
        {
            // SHOW AD
            mtext_NumberOfVideos.text = _bikeNoOfVideo.ToString();
            mtext_NumberOfVideos.transform.parent.gameObject.SetActive(true);
        }
    }
    public void videoWatched()
    {
        int _bikeNoOfVideo = PlayerPrefs.GetInt("BikeNumber_" + StaticVariables_m.PlayerBikeNo);
        // A bike that needs 3 videos goes 3 to 2 to 1 to 0. The unlock happens on the call that
        // reaches 0.
        _bikeNoOfVideo--;
        PlayerPrefs.SetInt("BikeNumber_" + StaticVariables_m.PlayerBikeNo, _bikeNoOfVideo);
        if(_bikeNoOfVideo <= 0)
        {
            Deactivatebutto(true);
            string _bikeStatus = PlayerPrefs.GetString( StaticVariables_m.UnlockedBikeStatus );
			char[] _bikeFlags = _bikeStatus.ToCharArray();
			// The status string holds one character per bike, with '1' meaning unlocked. For
			// example, "1000" with bike 2 becomes "1010".
			_bikeFlags[StaticVariables_m.PlayerBikeNo] = '1';
			_bikeStatus = string.Empty;
			for(int i = 0; i < _bikeFlags.Length;i++)
			{
				_bikeStatus += _bikeFlags[i];
			}
			PlayerPrefs.SetString( StaticVariables_m.UnlockedBikeStatus , _bikeStatus );

            BikeRotation_m.Instance.SetBikeVisible();

            // When all four flags read "1111", the unlock check and the achievement run. Each runs
            // only if its instance exists.
            if(PlayerPrefs.GetString( StaticVariables_m.UnlockedBikeStatus ) == "1111")
            {
                if (UI_mananger_m.Instance)
                {
                    UI_mananger_m.Instance.CheckUnlockCondition();
                }
                if (AchievementHandler.staticScript)
                {
                    AchievementHandler.staticScript.UnlockAllBikes();
                }
            }
            
        }
        else
        {
            Debug.Log("Remaining Videos: " + _bikeNoOfVideo);
        }
        // The counter text is updated even when its parent has just been hidden.
        mtext_NumberOfVideos.text = _bikeNoOfVideo.ToString();
    }
    /// <summary>
    /// true hides the counter's parent object and false shows it again.
    /// </summary>
    public void Deactivatebutto(bool hide)
    {
        if (hide)
        {
            mtext_NumberOfVideos.transform.parent.gameObject.SetActive(false);
            print("Hide");
        }
        else
        {
            mtext_NumberOfVideos.transform.parent.gameObject.SetActive(true);
            print("show");
        }
    }
}
