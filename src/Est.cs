// The game's shared state.
public class Est {
	public static float ckTime;
	public static Main main;
	public static Menu menu;
	public static int lingua;
	/// <summary>
	/// Menu.AbreGame loads "game_" plus this; Menu.TelaTema resets it to empty.
	/// </summary>
	public static string tema = string.Empty;
	public static string nivel;
	public static bool som = true;
}
