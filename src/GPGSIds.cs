// This file has been auto-generated. Do not modify the contents.
public static class GPGSIds {
    /// <summary>
    /// Being const, this value is compiled into each caller, so changing it requires rebuilding
    /// them.
    /// </summary>
    public const string acheivement_welcome = "ACHIEVEMENT_ID_PLACEHOLDER";
}
