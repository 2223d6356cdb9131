/// <summary>
/// The PlayerPrefs keys that the menu reads and writes.
/// </summary>
public static class GameEnums
{
	public const string TotalUnlockedLevs = "TotalUnlockedLevs";
	public const string PlaneNumber1 = "PlaneNumber1";
	public const string PlaneNumber2 = "PlaneNumber2";
	public const string PlaneNumber3 = "PlaneNumber3";
	public const string PlaneNumber4 = "PlaneNumber4";
	public const string PlaneNumber5 = "PlaneNumber5";
	public const string totmoney = "totmoney";
}
