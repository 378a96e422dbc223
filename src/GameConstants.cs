//It holds what every scene shares: whether the game is over, and the level and car played, counted from 1.
public static class GameConstants {
	public static bool isGameOver;
	public static int levelNo = 1;
	public static int carNo = 1;
}
