// The host's part, which Unity plays for the game: the scenes in build order, the frames, and a
// player's clicks and keys, read as commands from standard input.
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class Program {
	static readonly string[] sceneNames = { "MainMenu", "SelectLevel", "1", "2", "3", "4", "5", "Exit", "LevelSelect", "Level1", "Level2", "Level3", "Level4" };
	const string usage = "commands: load SCENE | wait SECONDS | click STYLE | key KEY | send OBJECT MESSAGE [NUMBER] | set TYPE.FIELD VALUE | add OBJECT TYPE | screen";
	// The scene's next free cell of a grid of 8 by 8 over 1280x800.
	static int cell;

	static void Main (string[] args)
	{
		Start(args);
		string line;
		while (!Application.hasQuit && (line = Console.ReadLine()) != null)
		{
			Command(line);
		}
		Console.WriteLine("quit");
	}

	/// <summary>
	/// Registers the scenes and loads the first; args may give the screen's WIDTH HEIGHT.
	/// </summary>
	public static void Start (string[] args)
	{
		if (args.Length == 2)
		{
			Screen.width = int.Parse(args[0]);
			Screen.height = int.Parse(args[1]);
		}
		GameObject.inspector = Fill;
		for (int i = 0; i < sceneNames.Length; i++)
		{
			int index = i;
			Application.AddScene(sceneNames[i], () => Build(index));
		}
		Application.LoadLevel(0);
		Frame();
	}

	/// <summary>
	/// Runs one command; a line it can't read prints the commands and changes nothing.
	/// </summary>
	public static void Command (string line)
	{
		string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		try
		{
			Run(words);
		}
		catch (Exception)
		{
			Console.WriteLine(usage);
		}
	}

	static void Run (string[] words)
	{
		switch (words[0])
		{
		case "load":
			int index;
			if (int.TryParse(words[1], out index))
			{
				Application.LoadLevel(index);
			}
			else
			{
				Application.LoadLevel(words[1]);
			}
			Frame();
			break;
		case "wait":
			double frames = Math.Round(double.Parse(words[1], CultureInfo.InvariantCulture) / 0.02);
			for (int i = 0; i < frames && !Application.hasQuit; i++)
			{
				Frame();
			}
			break;
		case "click":
			Rect r = GUI.shown.Find(c => c.style == words[1]).rect;
			Input.Click(r.x + r.width / 2, r.y + r.height / 2);
			Frame();
			break;
		case "key":
			Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
			Frame();
			break;
		case "send":
			GameObject target = GameObject.Find(words[1]);
			if (words.Length > 3)
			{
				target.SendMessage(words[2], int.Parse(words[3]));
			}
			else
			{
				target.SendMessage(words[2]);
			}
			Frame();
			break;
		case "set":
			string[] names = words[1].Split('.');
			FieldInfo field = Script(names[0]).GetField(names[1]);
			object value = Convert.ChangeType(words[2], field.FieldType, CultureInfo.InvariantCulture);
			if (field.IsStatic)
			{
				field.SetValue(null, value);
			}
			else
			{
				foreach (UnityEngine.Object script in UnityEngine.Object.FindObjectsOfType(field.DeclaringType))
				{
					field.SetValue(script, value);
				}
			}
			Frame();
			break;
		case "add":
			Type type = Script(words[2]);
			(GameObject.Find(words[1]) ?? new GameObject(words[1])).AddComponent(type);
			Frame();
			break;
		case "screen":
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "scene {0} {1} timeScale {2}", Application.loadedLevel, Application.loadedLevelName, Time.timeScale));
			foreach (GUI.Control c in GUI.shown)
			{
				Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} {1} \"{2}\" {3},{4} {5}x{6}", c.kind, c.style, c.text.Replace("\n", "\\n"), c.rect.x, c.rect.y, c.rect.width, c.rect.height));
			}
			break;
		default:
			throw new FormatException();
		}
	}

	// A frame that ends in a load is followed by the new scene's first, so that its controls show.
	static void Frame ()
	{
		if (Application.RunFrame())
		{
			Application.RunFrame();
		}
	}

	static Type Script (string name)
	{
		return typeof(ScoreGUI).Assembly.GetType(name, true);
	}

	static void Build (int index)
	{
		cell = 0;
		if (index == 0)
		{
			Add("GameMusic", typeof(AudioSource), typeof(MyUnitySingleton));
			Add("Music", typeof(MusicManager));
			((AdmobAdds)Add("Ads", typeof(AdmobAdds))).MainMenu_Banner = true;
		}
		else if (index == 1)
		{
			Add("Music", typeof(MusicManager));
			Add("Levels", typeof(AudioSource), typeof(SelectLevelsGUI));
		}
		else if (index <= 6)
		{
			Add("Music", typeof(MusicManager));
			Add("GUI", typeof(ScoreGUI), typeof(TimeGUI), typeof(PauseG), typeof(GameOver), typeof(InExitGameGUI), typeof(UnderAttackGUI));
			Add("LevelCompleteGUI", typeof(LevelComplete));
			Add("LevelProgress", typeof(LevelProgress2));
			Add("Player", typeof(AudioSource), typeof(PlayerDie));
			Add("Ads", typeof(AdmobAdds));
		}
		else if (index == 7)
		{
			Add("GUI", typeof(ExitGameGUI));
		}
		else if (index == 8)
		{
			Add("GUI", typeof(SelectLevelScript));
		}
		else
		{
			Add("GUI", typeof(PauseG));
			Add("LevelCompleteGUI", typeof(LevelCompleteGUI));
			Add("Motorcycle", typeof(Motorcycle_Controller));
		}
	}

	// A new object of the scene with these scripts; returns the last.
	static Component Add (string name, params Type[] types)
	{
		GameObject gameObject = new GameObject(name);
		Component script = null;
		foreach (Type type in types)
		{
			script = gameObject.AddComponent(type);
		}
		return script;
	}

	// What a scene file's inspector would hold, filled one way for all: a style named after each
	// GUIStyle field, each Rect its own cell of the grid, each clip and id named SCENE/FIELD.
	static void Fill (Component script)
	{
		foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			string name = Application.loadedLevelName + "/" + field.Name;
			if (field.FieldType == typeof(GUIStyle))
			{
				field.SetValue(script, new GUIStyle { name = field.Name });
			}
			else if (field.FieldType == typeof(Rect))
			{
				field.SetValue(script, new Rect(cell % 8 * 160, cell / 8 * 100, 160, 100));
				cell++;
			}
			else if (field.FieldType == typeof(AudioClip))
			{
				field.SetValue(script, new AudioClip { name = name });
			}
			else if (field.FieldType == typeof(string))
			{
				field.SetValue(script, name);
			}
		}
	}
}
