/// <summary>
/// Saved-value keys for the player's coins and unlocked trains.
/// </summary>
public class GlobalVariables {
	public const string sTotalCoinsAvaliable = "TotalCoinsAvaliable";
	public const string sTrainsUnlockedString = "TrainsUnlockedString";
}
