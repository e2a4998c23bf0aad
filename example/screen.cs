// Plays the Unity engine's part for one screen of the game: builds the screen's objects as its
// scene would, calls the scripts' Start, then, a frame at a time, sets that frame's input and calls
// OnTriggerStay, Update and OnGUI. The engine itself is not here: stubs/UnityEngine stands in for it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

public class screen {

	public readonly List<GameObject> objects = new List<GameObject>();
	// What stays in the level-end trigger when a frame says stay.
	Collider body;

	/// <summary>
	/// Loads the screen options, shop or level on a screen of that size and starts its scripts.
	/// </summary>
	public static screen Load(string name, int width, int height)
	{
		Screen.width = width;
		Screen.height = height;
		Application.LoadLevel(name);
		screen loaded = new screen();
		if (name == "options")
			loaded.BuildOptions();
		else if (name == "shop")
			loaded.BuildShop();
		else if (name == "level")
			loaded.BuildLevel();
		else
			throw new ArgumentException("no screen " + name);
		loaded.Send("Start");
		return loaded;
	}

	// Places are in viewport units (0..1 from the bottom left), sizes in pixels on a 1280-wide page;
	// an on/off pair shares one place.
	void BuildOptions()
	{
		Texture("strip", 0f, 0.25f, 1280f, 300f);
		Texture("music", 0.25f, 0.6f);
		Texture("musicboxon", 0.5f, 0.6f);
		Texture("musicboxoff", 0.5f, 0.6f);
		Texture("sound", 0.25f, 0.45f);
		Texture("soundboxon", 0.5f, 0.45f);
		Texture("soundboxoff", 0.5f, 0.45f);
		Texture("textcontrol", 0.05f, 0.3f);
		Texture("steer", 0.25f, 0.3f);
		Texture("steeron", 0.4f, 0.3f);
		Texture("steeroff", 0.4f, 0.3f);
		Texture("tilt", 0.6f, 0.3f);
		Texture("tilton", 0.75f, 0.3f);
		Texture("tiltoff", 0.75f, 0.3f);
		BuildBack();
		Add("options").AddComponent<options>().uiskin = new GUISkin();
	}

	void BuildShop()
	{
		BuildBack();
		Add("shop").AddComponent<shop>();
	}

	// The back button and the sounds that the options and shop screens share.
	void BuildBack()
	{
		Texture("back", 0.05f, 0.05f);
		Add("BGMusic").AddComponent<AudioSource>();
		Add("ButtonSound").AddComponent<AudioSource>();
		Add("BackButtonSound").AddComponent<AudioSource>();
	}

	void BuildLevel()
	{
		Add("lvlmusic").AddComponent<AudioSource>();
		Add("Brakes").AddComponent<AudioSource>();
		multitouch controls = Add("controls").AddComponent<multitouch>();
		controls.GDrivee = Texture("drive", 0.7f, 0.1f, 300f, 150f);
		controls.Gbrake = Texture("brake", 0.05f, 0.1f, 300f, 150f);
		Add("finish").AddComponent<recheck>();
		Add("aeroplane").AddComponent<rotateaeroplane>();
		body = Add("bus").AddComponent<Collider>();
	}

	GameObject Add(string name)
	{
		GameObject added = new GameObject(name);
		objects.Add(added);
		return added;
	}

	GUITexture Texture(string name, float x, float y, float width = 200f, float height = 100f)
	{
		GameObject added = Add(name);
		added.transform.position = new Vector3(x, y, 0f);
		GUITexture texture = added.AddComponent<GUITexture>();
		texture.pixelInset = new Rect(0f, 0f, width, height);
		return texture;
	}

	void Send(string methodName, object value = null)
	{
		foreach (GameObject o in objects)
			o.SendMessage(methodName, value);
	}

	/// <summary>
	/// One frame with the input that the line names: touch X Y, click X Y, hold X Y, key NAME,
	/// stay, android and wait S, in any number; an empty line is a frame with no input.
	/// </summary>
	public void Frame(string line)
	{
		List<Touch> touches = new List<Touch>();
		bool stay = false;
		Input.mouseDown = Input.mouseHeld = false;
		Input.keysHeld.Clear();
		Application.platform = RuntimePlatform.LinuxPlayer;
		Time.deltaTime = 0f;
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		for (int i = 0; i < words.Length; i++)
		{
			switch (words[i])
			{
				case "touch":
					touches.Add(new Touch { position = new Vector2(Number(words[++i]), Number(words[++i])), phase = TouchPhase.Began });
					break;
				case "click":
				case "hold":
					Input.mouseDown = words[i] == "click";
					Input.mouseHeld = true;
					Input.mousePosition = new Vector3(Number(words[++i]), Number(words[++i]), 0f);
					break;
				case "key":
					Input.keysHeld.Add(Enum.Parse<KeyCode>(words[++i]));
					break;
				case "stay":
					stay = true;
					break;
				case "android":
					Application.platform = RuntimePlatform.Android;
					break;
				case "wait":
					Time.deltaTime = Number(words[++i]);
					break;
				default:
					throw new FormatException("unknown input " + words[i]);
			}
		}
		Input.touches = touches.ToArray();
		if (stay)
			Send("OnTriggerStay", body);
		Send("Update");
		GUI.labels.Clear();
		Send("OnGUI");
	}

	static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// What the screen shows: the active GUITextures, the labels drawn, the sounds that play, the
	/// preferences written, the level loaded, the drive and level-end flags, the note of the bus
	/// and the rotations.
	/// </summary>
	public string State()
	{
		StringBuilder text = new StringBuilder();
		List<string> playing = new List<string>();
		foreach (GameObject o in objects)
		{
			GUITexture texture = o.GetComponent<GUITexture>();
			if (texture != null && o.activeInHierarchy)
				text.AppendLine("  " + o.name + " " + texture.GetScreenRect());
			AudioSource audio = o.GetComponent<AudioSource>();
			if (audio != null && audio.isPlaying)
				playing.Add(o.name);
			if (o.GetComponent<rotateaeroplane>() != null)
				text.AppendLine("  " + o.name + " rotation " + o.transform.eulerAngles);
		}
		foreach (var label in GUI.labels)
			text.AppendLine("  label \"" + label.text + "\" " + label.position + " font size " + label.fontSize);
		text.AppendLine("  playing: " + string.Join(" ", playing));
		text.Append("  prefs:");
		foreach (string key in new[] { "isMusicOn", "isSoundOn" })
		{
			if (PlayerPrefs.HasKey(key))
				text.Append(" " + key + "=" + PlayerPrefs.GetString(key));
		}
		if (PlayerPrefs.HasKey(gameprefs.controlmode))
			text.Append(" " + gameprefs.controlmode + "=" + PlayerPrefs.GetInt(gameprefs.controlmode));
		text.AppendLine();
		text.AppendLine("  level loaded: " + Application.loadedLevelName);
		text.AppendLine("  accelG " + multitouch.accelG + ", deAccelG " + multitouch.deAccelG + ", isCollided " + levelend.isCollided);
		if (BusMovement.debugStamnt != null)
			text.AppendLine("  debugStamnt: " + BusMovement.debugStamnt);
		return text.ToString();
	}
}
