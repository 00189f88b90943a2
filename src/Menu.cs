/// <summary>
/// The level the player picked, by number and by scene name.
/// </summary>
public class Menu {
	public static int CurrentLevel;
	public static string LevelNo;
}
