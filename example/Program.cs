using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The start: plays Unity's part. It keeps PlayerPrefs in player.prefs, builds the scenes, runs
/// frames and reads one command a line from standard input (see README.md).
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		string prefs = args.Length > 0 ? args[0] : "player.prefs";
		PlayerPrefs.Load(prefs);
		Scenes.Register();
		Engine.Start("Main Menu");
		Engine.Frame();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Host.Execute(line);
		PlayerPrefs.Save(prefs);
	}
}

public static class Host
{
	public static void Execute(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#"))
			return;
		Console.WriteLine("> " + line.Trim());
		try
		{
			Run(words);
		}
		catch (Exception e)
		{
			Console.WriteLine("Error: " + e.GetBaseException().Message);
		}
	}

	static void Run(string[] words)
	{
		switch (words[0])
		{
			case "click":
				Click(string.Join(" ", words.Skip(1).Take(words.Length - 2)), words[words.Length - 1]);
				break;
			case "tap":
				Input.Tap(Number(words[1]), Number(words[2]));
				break;
			case "key":
				Input.Press(KeyCode.Escape);
				break;
			case "alert":
				EtceteraBinding.PressAlertButton(string.Join(" ", words.Skip(1)));
				break;
			case "tournament":
				Appprix.AppprixManager.OnTournamentStatus(words[1] == "live");
				break;
			case "apppause":
				foreach (MonoBehaviour b in Engine.Live<MonoBehaviour>())
					Engine.Call(b, "OnApplicationPause", words[1] == "on");
				break;
			case "call":
				Call(words);
				break;
			case "wait":
				Engine.Run(Number(words[1]));
				return;
			case "screen":
				Show();
				return;
			case "quit":
				Engine.quit = true;
				return;
			default:
				Console.WriteLine("Unknown command: " + words[0]);
				return;
		}
		Engine.Frame();
	}

	static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// A button press: its message (a method named ...Clicked), sent to the named object (a copy's
	/// name may leave out "(Clone)"). A button that the game has hidden can't be pressed.
	/// </summary>
	static void Click(string name, string method)
	{
		GameObject target = GameObject.Find(name) ?? GameObject.Find(name + "(Clone)");
		GameObject button;
		if (!method.EndsWith("Clicked"))
			Console.WriteLine(method + " is no button");
		else if (UIManager.instance && UIManager.instance.blockInput)
			Console.WriteLine("(input blocked)");
		else if (target == null)
			Console.WriteLine("No active object " + name);
		else if (Scenes.buttons.TryGetValue(method, out button) && !button.activeInHierarchy)
			Console.WriteLine("The " + button.name + " is hidden");
		else
			target.SendMessage(method);
	}

	/// <summary>The classes whose methods nothing in the game calls: the call command may run them.</summary>
	static readonly string[] callable = { "NativeAlertManager", "NativeSocialScript", "MyADMobScript", "AppprixManager", "SmoothRandom", "GooglePlayGames.PlayGamesClientFactory", "TimeManager" };

	/// <summary>
	/// call Type Method [arguments]: a method that nothing in the game calls, run as a developer
	/// would from the editor; an instance method runs on the scene's object of that type.
	/// </summary>
	static void Call(string[] words)
	{
		Type type = callable.Contains(words[1]) ? typeof(Game).Assembly.GetType(words[1]) : null;
		MethodInfo method = type == null ? null : type.GetMethods(BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
			.Where(m => m.Name == words[2]).OrderBy(m => Math.Abs(m.GetParameters().Length - (words.Length - 3))).FirstOrDefault();
		if (method == null)
		{
			Console.WriteLine("No method " + words[1] + "." + (words.Length > 2 ? words[2] : ""));
			return;
		}
		object target = method.IsStatic ? null : UnityEngine.Object.FindObjectsOfType(type).FirstOrDefault();
		object[] args = method.GetParameters().Select((p, i) => i + 3 >= words.Length ? p.DefaultValue
			: typeof(Component).IsAssignableFrom(p.ParameterType) ? GameObject.Find(words[i + 3]).GetComponent<MonoBehaviour>()
			: Convert.ChangeType(words[i + 3], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
		object result = method.Invoke(target, args);
		if (method.ReturnType != typeof(void))
			Console.WriteLine(result);
	}

	/// <summary>What the cameras see: the menu screen, the texts in view, and each zombie's body parts on screen.</summary>
	static void Show()
	{
		if (Application.loadedLevel == 0)
			Console.WriteLine("Screen: " + MenuScreen());
		foreach (TextMesh text in Engine.Live<TextMesh>())
			if (Engine.Live<Camera>().Any(c => Seen(c, text.transform.position)))
				Console.WriteLine("  " + Label(text) + ": " + text.text);
		foreach (ZombieModalScript zombie in Engine.Live<ZombieModalScript>().Where(z => !z.ZombieDead))
			Console.WriteLine("  " + zombie.name + ": " + string.Join(", ", zombie.zombieColliders
				.Select(c => c.tag.ToLower() + " " + Pixel(Camera.main, c.transform.position + ((BoxCollider)c).center))));
	}

	/// <summary>The menu screen that the GUI camera is on.</summary>
	public static string MenuScreen()
	{
		Vector3 camera = GameObject.Find("GUI Camera").transform.position;
		return Scenes.menuScreens.FirstOrDefault(s => GameObject.Find(s).transform.position.x == camera.x);
	}

	public static string Label(TextMesh text)
	{
		return text.transform.parent.name + "/" + text.name;
	}

	static bool Seen(Camera camera, Vector3 position)
	{
		Vector3 p = camera.WorldToScreenPoint(position);
		return p.z > 0 && p.x >= 0 && p.x <= UnityEngine.Screen.width && p.y >= 0 && p.y <= UnityEngine.Screen.height;
	}

	/// <summary>The screen pixel to tap to hit a point.</summary>
	public static string Pixel(Camera camera, Vector3 position)
	{
		Vector3 p = camera.WorldToScreenPoint(position);
		return (int)p.x + " " + (int)p.y;
	}
}
