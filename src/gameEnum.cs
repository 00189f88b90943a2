/// <summary>
/// Saved-value keys and defaults shared by the menu and the level pickers.
/// </summary>
public class gameEnum {
	public const string LevelsUnlocked = "LevelsUnlocked";

	/// <summary>
	/// Default time bonus in seconds of levels 2 to 30; SelectLevel reads level i at index i - 2.
	/// </summary>
	public static int[] RemainingTimes = {
		20, 20, 20, 20, 20, 20, 20, 20, 20,
		15, 15, 15, 15, 15, 15, 15, 15, 15, 15,
		10, 10, 10, 10, 10, 10, 10, 10, 10, 10 };
}
