using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game through the example's host on a save of its own, and reads what the screen shows.
static class Play
{
	public const int tutorialDone = 9;

	public static GameManagerScript start(params (string key, int value)[] save)
	{
		string folder = Path.Combine(Path.GetTempPath(), "wordgame-" + Guid.NewGuid().ToString("N"));
		Application.persistentDataPath = folder;
		foreach (var (key, value) in save)
			PlayerPrefs.SetInt(key, value);
		Host.start(folder);
		return Host.gm;
	}

	// A save at chapter fsl with levels up to lvl open and the tutorial behind.
	public static GameManagerScript startAt(int fsl, int lvl = 0, params (string key, int value)[] more)
	{
		return start(new[] { ("qWhfs", fsl), ("qWhbeffs", fsl), ("yWhlv", lvl), ("yWhbefl", lvl), ("GYOhpNm", tutorialDone) }.Concat(more).ToArray());
	}

	public static void run(params string[] commands)
	{
		foreach (string c in commands)
			Host.command(c);
	}

	public static string text(string name) => GameObject.Find(name).GetComponentInChildren<Text>().text;
	public static string mesh(string name) => GameObject.Find(name).GetComponent<TextMesh>().text;
	public static string coins => text("datC");
	public static string message => text("TextError");
	public static bool shown(string name) => GameObject.Find(name) != null;
	public static Transform levelButton(int i) => GameObject.Find("BtnHolder").transform.GetChild(i);

	public static T field<T>(string name) => (T)typeof(GameManagerScript).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Host.gm);

	// The letters word i's cells show, '?' where hidden.
	public static string cells(int word)
	{
		return string.Concat(Host.gm.getWrdAns().Where(c => c.GetComponent<WordScript>().getNumKlm() == word)
			.Select(c => c.GetComponentInChildren<TextMesh>().text is var t && t != "" ? t : "?"));
	}

	// Opens every level of the 23 chapters from the map, one after the other.
	public static void everyLevel(Action<string, GameManagerScript> check)
	{
		for (int fsl = 0; fsl < 23; fsl++)
		{
			GameManagerScript gm = startAt(fsl);
			for (int lvl = 0; lvl < (fsl < 2 ? 5 : fsl == 2 ? 10 : fsl == 3 ? 15 : 20); lvl++)
			{
				gm.inBrd(lvl);
				check(fsl + "/" + lvl, gm);
				gm.inMp();
			}
		}
	}

	// The board's box for answer cells: 5.5 wide and 3.5 high, row 0 at y 0 of Ansbkgg.
	public static void assertInBox(string level, Vector3 p, float size)
	{
		Assert.True(Math.Abs(p.x) + size / 2 <= 2.75f + 1e-4 && p.y + size / 2 <= 0.5f + 1e-4 && p.y - size / 2 >= -3f - 1e-4, level + " " + p);
	}

	public static string wheel => string.Concat(Host.gm.getWrdBtn().Select(t => t.GetComponentInChildren<TextMesh>().text));
}
