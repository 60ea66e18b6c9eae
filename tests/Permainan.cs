/*
 * Plays the game as the start does: the same scene registration and input commands, with the
 * saved game in a file of its own. The engine stand-in is static, so tests run one at a time.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Permainan : IDisposable
{
	// a new game (or a saved one continued) with the speed skipped: the basket scene starts at 5.48 s
	protected const string BaruKeKeranjang = "wait 1; tap 657 557; tap 645 636; wait 5";
	protected const string LanjutKeKeranjang = "wait 1; tap 1029 557; tap 645 636; wait 5";
	protected const string LimaMasuk = "enter tagpicuAtas; exit tagpicuBawah; enter tagpicuAtas; exit tagpicuBawah; enter tagpicuAtas; exit tagpicuBawah; enter tagpicuAtas; exit tagpicuBawah; enter tagpicuAtas; exit tagpicuBawah";

	readonly string prefs = Path.Combine(Path.GetTempPath(), "PlayerPrefs-" + Guid.NewGuid() + ".txt");
	readonly StringWriter output = new StringWriter();

	// Starts a run from a saved game ("key=value key=value").
	protected void Mulai(string saved = "")
	{
		File.WriteAllText(prefs, saved.Replace(' ', '\n'));
		Engine.Reset(prefs);
		Engine.output = output;
		Host.RegisterScenes();
		SceneManager.LoadScene(0);
	}

	// Feeds the player's commands (';' between them) and returns what they printed.
	protected string Main(string commands)
	{
		int mark = output.GetStringBuilder().Length;
		Host.Play(new StringReader(commands.Replace(';', '\n')));
		return output.ToString().Substring(mark);
	}

	protected static bool Shown(string name)
	{
		return Engine.Find(o => o.name == name).activeSelf;
	}

	protected static void Printed(string line, string printed)
	{
		Assert.Contains("  " + line + Environment.NewLine, printed);
	}

	public void Dispose()
	{
		File.Delete(prefs);
	}
}
