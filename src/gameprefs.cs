/// <summary>
/// The PlayerPrefs keys.
/// </summary>
public class gameprefs {

	// 1 is steer, 2 is tilt.
	public static string controlmode = "controlmode";
}
