/// <summary>
/// PlayerPrefs key names of the legacy menu (Menu, Menu_Vallavex).
/// </summary>
public static class gameEnum
{
	/// <summary>
	/// Each key's string value is its own constant name.
	/// </summary>
	public const string Score = "Score";
	/// <summary>
	/// Menu and Menu_Vallavex share these keys, so a value one of them writes under a key is the
	/// one the other reads back.
	/// </summary>
	public const string LevelsUnlocked = "LevelsUnlocked";
	public const string Bikesunlocked = "Bikesunlocked";
	public const string Helmetsunlocked = "Helmetsunlocked";
	public const string Packsunlocked = "Packsunlocked";
	public const string Jerseyunlocked = "Jerseyunlocked";
	public const string Trouserunlocked = "Trouserunlocked";
	public const string Earnedcash = "Earnedcash";
	public const string Likeus = "Likeus";
	public const string Share = "Share";
	public const string Download = "Download";
	public const string Booster = "Booster";
	public const string Pro = "Pro";
	public const string Super = "Super";
	public const string Mega = "Mega";
}
