using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game through the example's scene with the commands a player types, in a working
/// directory of its own (PlayerPrefs.txt); a script's exception fails the test.
/// </summary>
public abstract class Play : IDisposable
{
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;
	readonly string dir = Directory.CreateTempSubdirectory("game").FullName;

	protected Play()
	{
		Directory.SetCurrentDirectory(dir);
		Console.SetOut(output);
		UnityEngine.Random.InitState(7);
	}

	public void Dispose()
	{
		Console.SetOut(console);
		Directory.SetCurrentDirectory(Path.GetTempPath());
		Directory.Delete(dir, true);
		Assert.Empty(Engine.errors);
	}

	/// <summary>Starts the first game, or a saved game (intro seen) that saved makes from a new one.</summary>
	protected static void Start(Action saved = null)
	{
		if (saved != null)
		{
			Engine.Reset();
			PlayerPrefs.DeleteAll();
			GameVar.Load();
			saved();
			PlayerPrefs.SetInt("first_game", 1);
			GameVar.Save();
		}
		Scene.Build();
	}

	protected static void Do(params string[] commands)
	{
		foreach (string command in commands) Scene.Do(command);
	}

	protected static bool Shows(string text) => Scene.Screen().Any(line => line.Contains(text));

	protected static bool Active(string name) => GameObject.Find(name) != null;

	protected static string Saved(string key) => PlayerPrefs.GetString(key);

	protected string Output => output.ToString();
}
