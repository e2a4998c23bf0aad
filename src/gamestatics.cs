using UnityEngine;

public enum GameMenus { menu, bussel }

/// <summary>
/// State that lasts from screen to screen: the music and sound choices, and the menu to load next.
/// </summary>
public class gamestatics {

	public static bool isMusicOn = true;
	public static bool isSoundOn = true;
	public static GameMenus nextMenu;

	/// <summary>
	/// Loads the level that nextMenu names.
	/// </summary>
	public static void LoadNextLevel()
	{
		Application.LoadLevel(nextMenu.ToString());
	}
}
