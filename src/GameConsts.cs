/// <summary>
/// App settings.
/// </summary>
public static class GameConsts
{
    public const string BUNDLE_ID = "YOUR_PACKAGE_ID";
    public const string GAME_INFO_URL = "https://example.com/YOUR_PACKAGE_ID";

    /// <summary>
    /// Always false: no jailbreak check is made.
    /// </summary>
    public static bool CheckJailBroken()
    {
        return false;
    }
}
