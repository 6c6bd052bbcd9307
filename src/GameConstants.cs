/// <summary>
/// The level being played (1-10), set by the level selection before the level's scene loads.
/// </summary>
public class GameConstants {
	public static int levelNo = 1;
}
