/// <summary>
/// Achievement flags that LevelManager raises when a challenge level is completed. Reporting them to a
/// games service is a sign-in service and is not part of this build.
/// </summary>
public class LeaderboardManager {

	public static bool ach1, ach2, ach3, ach4, ach5, ach6, ach7, ach8, ach9, ach10;
	public static bool ach11, ach12, ach13, ach14, ach15, ach16, ach17, ach18, ach19, ach20;
	public static bool ach21, ach22, ach23, ach24, ach25, ach26, ach27, ach28, ach29, ach30;
	public static bool ach31, ach32, ach33, ach34, ach35, ach36, ach37, ach38, ach39, ach40;
}
