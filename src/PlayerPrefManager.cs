/*
 * Collects the PlayerPrefs key names used for saved progress, unlocks, coins, settings and social
 * flags. It also wraps PlayerPrefs and PlayerPrefsX reads and writes in static helpers, so callers
 * pass one of these key strings instead of repeating literals.
 */
using UnityEngine;
using System.Text;

public class PlayerPrefManager : MonoBehaviour
{
    /// <summary>
    /// The keys are mutable statics, so changing a value points reads at a different saved entry.
    /// Anything saved under the old name is then no longer found.
    /// </summary>
    public static string levelsUnlocked = "levelsUnlocked_BM";

    public static string levels_Wa_Unlocked = "levelsUnlocked_WA";

    public static string levels_Wb_Unlocked = "levelsUnlocked_WB";
    public static string bikeunlock_video = "bikeunlock_video";
    public static string bikesUnlocked =  "bikesUnlocked_BM";
    public static string shirtsUnlocked =  "shirtsUnlocked_BM";
    public static string pantsUnlocked =  "pantsUnlocked_BM";
    public static string helmetsUnlocked =  "helmetsUnlocked_BM";
    public static string totalPacksUnlocked =  "totalPacksUnlocked_BM";

    public static string totalCoinsHave =  "totalCoins_BM";

    public static string musicKEY =  "musicKey_BM";

    public static string soundsKey =  "soundsKey_BM";


    public static string authenticationAsked = "authenticationAsked";

    public static string rated =  "rated_BM";
    public static string liked =  "liked_BM";
    public static string shared =  "shared_BM";

    public static string levelCash =  "levelCashWin_BM";

    public static string bikesAlreadyUnlocked =  "bikesAlreadyUnlocked_BM";


    public static string dailyCTime =  "dailyCTime_BM";
    public static string dailyCoins = "RDailyCoins";

    public static string totalScore = "totalScore_BM";


    public static string Last_UserName = "lastusername";


    public static string Editor_levelsplayed = "Editor_levelsplayed";

    public static string AllbikesDone = "AllbikesDone";


    public static string LevelStars = "LevelStars";

    public static string Levels_created = "Levels_created";

	public void Start ()
    {}

    public static void setIntVal(string key, int val)
    {
        PlayerPrefs.SetInt(key, val);
    }
    /// <summary>
    /// A missing key returns 1 unless another default is passed, so callers testing for zero must
    /// supply their own default.
    /// </summary>
    public static int getIntVal(string key, int defaultVal=1)
    {
        return PlayerPrefs.GetInt(key, defaultVal);
    }

    /// <summary>
    /// Lets callers tell a stored value apart from a default returned by the getters.
    /// </summary>
    public static bool hasKey(string key)
    {

        return PlayerPrefs.HasKey(key);
    }

    public static void setIntArrayVal(string key, int[] values)
    {
        PlayerPrefsX.SetIntArray(key, values);
    }

    /// <summary>
    /// Both defaults are forwarded to PlayerPrefsX, which decides what array comes back when the
    /// key is absent.
    /// </summary>
    public static int[] getIntArrayVal(string key, int defVal=0, int defSize=0)
    {

        return PlayerPrefsX.GetIntArray(key, defVal, defSize);
    }

    public static void setStrVal(string key, string val)
    {
             PlayerPrefs.SetString(key, val);
    }
    

    /// <summary>
    /// A missing key returns the empty string unless a default is given.
    /// </summary>
    public static string getStrVal(string key, string defaultVal="")
    {
        return PlayerPrefs.GetString(key, defaultVal);
    }


}
