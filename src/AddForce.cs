/// <summary>
/// The train's state, read by the level's scripts: whether it has started and whether it has crashed.
/// </summary>
public class AddForce {
	public static bool TrainStart;
	public static bool Traincrash;
}
