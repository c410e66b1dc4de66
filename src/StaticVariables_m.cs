/// <summary>
/// Shared state of the "_m" menu and the race: the chosen level, bike and outfit, the menu page
/// state, and the PlayerPrefs key names these screens read and write.
/// </summary>
public static class StaticVariables_m
{
	// Zero-based level being played; LevelDetails_m sets it to the button number minus one.
	public static int CurrentLevelNo = 0;
	// Zero-based index of the chosen bike (bikes[], and one character of UnlockedBikeStatus).
	public static int PlayerBikeNo = 0;
	// One-based equipped helmet and jacket; callers index their arrays with [No - 1].
	public static int HelmatNo = 1;
	public static int JacketNo = 1;

	// PlayerPrefs keys.
	public static string LastPlayedLevel = "LastPlayedLevel";
	public static string ProfileName = "ProfileName";
	public static string ProfilePicNo = "ProfilePicNo";
	// Its presence means a profile has been saved.
	public static string ProfileSetval = "ProfileSetval";
	// One '0'/'1' character per bike; "1111" means all four bikes are unlocked.
	public static string UnlockedBikeStatus = "UnlockedBikeStatus";
	public static string sv_fbConnect = "sv_fbConnect";
	public static string sv_youtubeSub = "sv_youtubeSub";
	public static string sv_twitterSub = "sv_twitterSub";

	// Delay before the next page opens, while the previous page plays its exit animation.
	public static float f_ButtonClickDelay = 0.5f;

	public static bool isBackToMenu = false;
	public static bool sv_bfromLevelPage = false;
	public static bool sv_fromInGame = false;
	// Set when the level fails; SmoothFollowCs stops following while it is true.
	public static bool sv_stopCam = false;
	public static string UpgardePagestring = string.Empty;

	// none is the "never set" state: UI_mananger_m opens the menu page on the first visit.
	public static eMenuState mMenustate = eMenuState.none;
	public static eMenuState mPreviousmenuState = eMenuState.none;
	public static eGameState mGamestate;
	public static eInGameCamState mInGameCamState;
}
