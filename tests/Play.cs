using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts a new game in the start's own scenes and drives it with the start's commands.</summary>
public abstract class Play : IDisposable
{
	protected readonly StringWriter output = new StringWriter();

	protected Play()
	{
		Console.SetOut(output);
		Game.Reset();
		Game.gameType = Game.GameType.Normal;
		Game.isTournamentFound = Game.camPosition = Game.isReadyForAppStore = false;
		Game.selectedPlayerIndex = 5;
		AudioSettings.soundStatus = AudioSettings.musicStatus = 1;
		LevelManager.currentLevelIndex = 0;
		typeof(UIController).GetField("isStarting", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, true);
		UnityEngine.Random.seed = 3;
		Scenes.Register();
	}

	/// <summary>The game logs no exception.</summary>
	public void Dispose()
	{
		Assert.DoesNotContain("Exception", output.ToString());
	}

	protected static void Do(params string[] lines)
	{
		foreach (string line in lines)
			Host.Execute(line);
	}

	protected static void Menu()
	{
		Engine.Start("Main Menu");
		Engine.Run(0.5f);
	}

	protected static void Level(int index = 0, bool tutorialSeen = true)
	{
		PlayerPrefs.SetInt("Instruction Shown Game Play", tutorialSeen ? 1 : 0);
		LevelManager.currentLevelIndex = index;
		Engine.Start("Game Play");
		Engine.Run(0.5f);
	}

	/// <summary>The text of an active TextMesh, by parent and name; null when none is active.</summary>
	protected static string Text(string label)
	{
		TextMesh text = Engine.Live<TextMesh>().FirstOrDefault(t => Host.Label(t) == label);
		return text == null ? null : text.text;
	}

	protected static ZombieModalScript[] Zombies()
	{
		return GameObject.FindGameObjectsWithTag("Zombie").Select(z => z.GetComponent<ZombieModalScript>()).ToArray();
	}

	/// <summary>The zombies that have started walking and are not dead.</summary>
	protected static ZombieModalScript[] Walking()
	{
		return Zombies().Where(z => z.remainingHealth > 0).ToArray();
	}

	/// <summary>Taps a body part of a zombie on screen.</summary>
	protected static void Shoot(ZombieModalScript zombie, string part = "Head")
	{
		BoxCollider box = zombie.transform.FindChild(part).GetComponent<BoxCollider>();
		Do("tap " + Host.Pixel(Camera.main, box.transform.position + box.center));
	}

	/// <summary>Shoots every walking zombie in the head until the seconds are up or the test is met.</summary>
	protected static void ShootUntil(Func<bool> done, float seconds = 60)
	{
		for (float t = 0; t < seconds && !done(); t += 0.2f)
		{
			foreach (ZombieModalScript zombie in Walking())
				Shoot(zombie);
			Engine.Run(0.2f);
		}
	}
}
