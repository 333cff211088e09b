/*
 * Runs the game without a screen. Host.start points the save folder and scene loads at the host,
 * builds Scene1 and runs one second of frames. Each typed line then goes to Host.command, which
 * refuses it if a panel blocks it, taps the matching game object or calls the GameManagerScript
 * method behind the button, and runs frames so the game can react. Host.screen reads the visible
 * texts, panels, map buttons or board back as plain lines. Program.Main loops read, command, print
 * until input ends or a command ends the run, and gm is replaced whenever the game reloads Scene1.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part for the game: builds the scene, runs the frame loop, turns typed commands into
/// the taps a player makes, and prints the screen.
/// </summary>
public static class Host
{
	/// <summary>
	/// The list printed after an unknown command; it names what command's switch accepts.
	/// </summary>
	public const string commands = "level N, drag <letters>, hint, reveal, shuffle, cards, help, ok, shop, closeshop, buy 1-4, video 0|1, next, prev, back, esc, exit yes|no, settings, sound, continue, go, promo, newgame, wait S, quit";
	/// <summary>
	/// The game manager of the scene built last; sceneLoaded replaces it after a reload, so read it
	/// afresh instead of keeping it.
	/// </summary>
	public static GameManagerScript gm;
	// Where the screen and the host's answers go; the game's own output goes to standard error.
	public static TextWriter screenOut = Console.Out;
	/// <summary>
	/// The scene the game last asked to load, set by the SceneManager hook and cleared by
	/// sceneLoaded after every command.
	/// </summary>
	static string sceneAsked;

	/// <summary>
	/// Must run before any command: the save folder has to be set before Scene.build creates the
	/// game, and the 60 frames give every active script its Start call.
	/// </summary>
	public static void start(string saveFolder)
	{
		Application.persistentDataPath = Path.GetFullPath(saveFolder);
		// A scene load is only recorded here; the rebuild waits for sceneLoaded, after the
		// command's frames have run.
		SceneManager.hostLoad = name => sceneAsked = name;
		sceneAsked = null;
		gm = Scene.build();
		EngineLoop.RunFrames(60);
	}

	static GameObject find(string name) => GameObject.Find(name);
	/// <summary>
	/// Reaches a Canvas child by position, so it depends on the order Scene.build adds them in;
	/// index 11 is SettingDlg.
	/// </summary>
	static GameObject canvasChild(int i) => find("Canvas").transform.GetChild(i).gameObject;

	// Runs one command; false when the run is over.
	public static bool command(string line)
	{
		// Splits off the command word only, so "drag abc" gives arg "abc" and extra spaces are
		// dropped.
		string[] word = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0)
			return true;
		string arg = word.Length > 1 ? word[1].Trim() : "";
		// Every command but wait lets one second (60 frames) pass afterwards.
		float seconds = 1;
		string refused = covered(word[0]);
		try
		{
			// A refused command switches on the empty string and so does nothing, but its frames
			// still run.
			switch (refused == null ? word[0] : "")
			{
				case "quit": return false;
				case "level": refused = tapLevel(arg); break;
				case "drag": refused = drag(arg); break;
				case "hint": refused = onBoard(gm.hlpOne); break;
				case "reveal": refused = onBoard(gm.hlpAll); break;
				case "shuffle": refused = onBoard(gm.startRndMve); break;
				// Takes the cards and closes the dialog as one tap.
				case "cards": refused = shown(gm.DialogCrt, () => { gm.getCrtMkh(); gm.DialogCrt.SetActive(false); }); break;
				case "help": refused = shown(find("HlpCard"), gm.CloseHlpBtn); break;
				case "ok": refused = shown(find("Dialog"), gm.hideDialog); break;
				case "shop": gm.enterShop(); break;
				case "closeshop": refused = shown(find("Shop"), gm.hideShop); break;
				case "buy":
					Action[] packs = { gm.bItmOne, gm.bItmtwo, gm.bItmthree, gm.bItmfour };
					// "buy 3" picks packs[2], gm.bItmthree; anything but a single digit from 1 to
					// 4 is refused.
					refused = arg.Length == 1 && arg[0] >= '1' && arg[0] <= '4' ? shown(find("Shop"), packs[arg[0] - '1']) : "buy takes 1 to 4";
					break;
				case "video":
					if (arg == "0" || arg == "1") gm.inV(int.Parse(arg)); else refused = "video takes 0 or 1";
					break;
				case "next": refused = onMap(gm.fslUp); break;
				case "prev": refused = onMap(gm.fslDown); break;
				case "back": gm.back(); break;
				case "esc": EngineLoop.PressKey(KeyCode.Escape); break;
				case "exit":
					if (arg == "yes") refused = shown(gm.ExitDialog, () => { gm.ExitDialog.SetActive(false); gm.back(); });
					else if (arg == "no") refused = shown(gm.ExitDialog, () => { gm.ExitDialog.SetActive(false); gm.setState(0); });
					else refused = "exit takes yes or no";
					break;
				// Hands the settings dialog object (Canvas child 11) to the game's Setting
				// handler.
				case "settings": gm.Setting(canvasChild(11)); break;
				case "sound": refused = shown(find("SettingDlg"), gm.OffOn); break;
				case "continue": refused = shown(find("WinPanel"), () => { find("WinPanel").SetActive(false); gm.back(); }); break;
				case "go": refused = shown(find("NewFslPanel"), () => { find("NewFslPanel").SetActive(false); gm.HoldrMvePermission(); }); break;
				case "promo": refused = shown(find("Promo"), () => find("Promo").GetComponent<Button>().onClick.Invoke()); break;
				case "newgame": gm.StartNewGame(); break;
				case "wait":
					// "wait 2.5" runs 150 frames; a bad or negative value runs none.
					if (!float.TryParse(arg, out seconds) || seconds < 0) { refused = "wait takes seconds"; seconds = 0; }
					break;
				case "": break;
				default: refused = "unknown command: " + word[0] + " (commands: " + commands + ")"; break;
			}
		}
		catch (Exception e)
		{
			// An exception thrown by the game goes to standard error, and the command's frames
			// still run.
			Debug.Log(e);
		}
		if (refused != null)
			screenOut.WriteLine(refused);
		// The cast truncates, so "wait 0.01" runs no frame.
		EngineLoop.RunFrames((int)(seconds * 60));
		// A scene load asked for during these frames is handled here and may end the run.
		return sceneLoaded();
	}

	// A load of Scene1 starts the game over; any other scene is not part of this project.
	static bool sceneLoaded()
	{
		// Cleared first, so each load request is handled once.
		string asked = sceneAsked;
		sceneAsked = null;
		if (asked == null)
			return true;
		if (asked != "Scene1")
		{
			screenOut.WriteLine("the game loads the scene " + asked + ", which is not part of this project");
			return false;
		}
		// Scene.build destroys the old objects first, so nothing of the previous scene stays
		// findable.
		gm = Scene.build();
		EngineLoop.RunFrames(60);
		return true;
	}

	// The panels that cover the screen, topmost first, with the commands that tap them; keys, wait, newgame and quit are no taps.
	static readonly (string panel, string taps)[] covers = { ("Dialog", "ok"), ("ExitDialog", "exit"), ("DialogCrt", "cards"), ("WinPanel", "continue promo"), ("NewFslPanel", "go"), ("Shop", "buy video closeshop") };

	/// <summary>
	/// Takes the first panel in covers that is active in the hierarchy and refuses any command not
	/// in its taps or the always-allowed list. With the shop open, "hint" gives "Shop covers the
	/// screen: only buy video closeshop go through". Since help, settings and sound are in no list,
	/// any covering panel blocks them.
	/// </summary>
	static string covered(string command)
	{
		var (panel, taps) = covers.FirstOrDefault(c => find(c.panel) != null);
		return panel == null || (taps + " esc wait newgame quit").Split(' ').Contains(command) ? null : panel + " covers the screen: only " + taps + " go through";
	}

	/// <summary>
	/// Taps only what a player could see: the object and all its parents must be active. Null means
	/// the tap was made.
	/// </summary>
	static string shown(GameObject button, Action tap)
	{
		if (button == null || !button.activeInHierarchy)
			return "that is not on the screen";
		tap();
		return null;
	}

	/// <summary>
	/// Board commands need the Gm panel showing as well as the map being left.
	/// </summary>
	static string onBoard(Action tap) => gm.isInMapOrNot() ? "only on a level's board" : shown(find("Gm"), tap);
	static string onMap(Action tap) => gm.isInMapOrNot() ? shown(find("Mp"), tap) : "only on the map";

	/// <summary>
	/// Buttons are matched by object name, the level index, so "level 3" taps the child named 3;
	/// the button's own script decides whether the level opens.
	/// </summary>
	static string tapLevel(string arg)
	{
		GameObject holder = find("BtnHolder");
		if (holder == null)
			return "only on the map";
		for (int i = 0; i < holder.transform.childCount; i++)
		{
			if (holder.transform.GetChild(i).name == arg)
			{
				holder.transform.GetChild(i).gameObject.SendMessage("OnMouseUpAsButton");
				return null;
			}
		}
		return "no level button " + arg;
	}

	// Presses on a wheel tile showing the first letter, enters tiles showing the next ones, releases.
	static string drag(string letters)
	{
		if (gm.isInMapOrNot() || letters.Length == 0)
			return "drag takes the letters to spell, on a level's board";
		List<GameObject> tiles = new List<GameObject>();
		foreach (char c in letters)
		{
			// Each letter takes a different tile, so "aa" needs two tiles showing a; the first
			// unused match on the wheel wins.
			GameObject tile = gm.getWrdBtn().FirstOrDefault(t => !tiles.Contains(t) && t.GetComponentInChildren<TextMesh>().text == c.ToString());
			if (tile == null)
				return "no tile left on the wheel shows " + c;
			tiles.Add(tile);
		}
		// The order a finger uses: press the first tile, slide over the rest, lift. Releasing on
		// the first tile is enough because WordScript's drag flag is shared by all tiles; if the
		// game refuses the press, the slides and release do nothing.
		tiles[0].SendMessage("OnMouseDown");
		foreach (GameObject tile in tiles.Skip(1))
			tile.SendMessage("OnMouseEnter");
		tiles[0].SendMessage("OnMouseUp");
		return null;
	}

	static string text(string name) => find(name)?.GetComponentInChildren<Text>().text;
	static string meshText(GameObject g) => g.GetComponentInChildren<TextMesh>().text;

	public static string screen()
	{
		StringBuilder s = new StringBuilder();
		// text gives null for a hidden object, which prints as nothing.
		s.AppendLine("coins: " + text("datC") + "   " + text("LvlTxt"));
		s.AppendLine("message: " + text("TextError"));
		if (find("Dialog")) s.AppendLine("[dialog] " + text("Dialog") + (find("DialogBtn") ? "   (ok)" : ""));
		if (find("Shop")) s.AppendLine("[shop] buy 1-4, video 0|1, closeshop");
		// Shows the on/off button's sprite name, or nothing when it has no sprite.
		if (find("SettingDlg")) s.AppendLine("[settings] sound " + find("OnOff").GetComponent<Image>().sprite?.name);
		if (find("ExitDialog")) s.AppendLine("[exit?] exit yes | exit no");
		if (find("DialogCrt")) s.AppendLine("[cards full] cards");
		if (find("WinPanel")) s.AppendLine("[level won] continue" + (find("Promo") ? ", promo" : ""));
		if (find("NewFslPanel")) s.AppendLine("[new chapter] go");
		if (find("HlpCard")) s.AppendLine("[tutorial] " + meshText(find("HlpTxtHolder")) + (find("HlpOkBtn") || find("HlpCloseBtn") ? "   (help)" : ""));
		if (gm.isInMapOrNot())
		{
			GameObject holder = find("BtnHolder");
			// flagAt becomes the index of the button nearest the flag in x and y, by squared
			// distance; with no buttons it stays -1.
			int flagAt = -1;
			float best = float.MaxValue;
			for (int i = 0; holder != null && i < holder.transform.childCount; i++)
			{
				Transform bt = holder.transform.GetChild(i);
				Vector3 d = bt.position - gm.FlgLv.position;
				if (d.x * d.x + d.y * d.y < best) { best = d.x * d.x + d.y * d.y; flagAt = i; }
				// Child 1 of a level button is its Marker: while it shows, the button's sprite
				// name replaces the number text found under child 0.
				GameObject marker = bt.GetChild(1).gameObject;
				string label = marker.activeSelf ? bt.GetComponent<SpriteRenderer>().sprite.name : meshText(bt.GetChild(0).gameObject);
				s.AppendLine("  level " + bt.name + ": " + label + (bt.tag == "lvlBtLock" ? " (locked)" : bt.tag == "lvlUpdate" ? " (update)" : ""));
			}
			if (gm.FlgLv.gameObject.activeSelf) s.AppendLine("  flag at level " + flagAt);
		}
		else
		{
			s.AppendLine("board: " + meshText(find("StrtTxtLV")) + "   cards " + meshText(find("MkhTxt")) + "   typed: " + text("WrdText"));
			// Cells whose names start with the same digits form one row; a hidden cell prints +,
			// an empty one ?, any other its letter.
			foreach (IGrouping<string, GameObject> wrd in gm.getWrdAns().GroupBy(c => new string(c.name.TakeWhile(char.IsDigit).ToArray())))
				s.AppendLine("  " + string.Concat(wrd.Select(c => !c.activeSelf ? "+" : meshText(c) == "" ? "?" : meshText(c))));
			s.AppendLine("  wheel: " + string.Join(" ", gm.getWrdBtn().Select(meshText)));
		}
		return s.ToString();
	}
}

public static class Program
{
	public static void Main(string[] args)
	{
		// Takes the real standard output before the next line turns Console.Out into standard
		// error, so console writes by the game, such as the browser line, stay off the screen.
		Host.screenOut = Console.Out;
		Console.SetOut(Console.Error);
		Host.start(args.Length > 0 ? args[0] : "save");
		Host.screenOut.Write(Host.screen());
		string line;
		// Stops at end of input, or when command returns false after quit or a load of a scene
		// other than Scene1.
		while ((line = Console.In.ReadLine()) != null && Host.command(line))
			Host.screenOut.Write(Host.screen());
	}
}
