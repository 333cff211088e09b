/*
 * Builds Scene1 from scratch on every call. It destroys the previous build, adds the named objects
 * and components that the game and Host look up, adding panels that start hidden as inactive, and
 * then fills GameManagerScript's fields, the non-public ones by reflection. Other code reads the
 * child order under Canvas and under a level button by index, so inserting objects there shifts
 * what those indexes reach.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene1, laid out as the engine's scene loader would: the objects the game finds by name or reaches by
/// child index, with the components it reads, and GameManagerScript's fields filled.
/// </summary>
public static class Scene
{
	/// <summary>
	/// The top-level objects of the last build, kept so the next build can destroy them with all
	/// their children.
	/// </summary>
	public static List<GameObject> roots = new List<GameObject>();

	/// <summary>
	/// A root goes into roots; a child gets local position zero, as SetParent is told not to keep
	/// its world position. An inactive object is invisible to GameObject.Find and gets no Start or
	/// Update until something activates it.
	/// </summary>
	static GameObject add(string name, GameObject parent, bool active = true)
	{
		GameObject g = new GameObject(name);
		if (parent == null)
			roots.Add(g);
		else
			g.transform.SetParent(parent.transform, false);
		g.SetActive(active);
		return g;
	}

	/// <summary>
	/// Returns the object, not the component, so several with calls chain on one line.
	/// </summary>
	static GameObject with<T>(this GameObject g) where T : Component, new()
	{
		g.AddComponent<T>();
		return g;
	}

	/// <summary>
	/// Writes a field whether public or not. A misspelt name makes GetField return null, and
	/// SetValue then throws.
	/// </summary>
	static void set(GameManagerScript gm, string field, object value)
	{
		typeof(GameManagerScript).GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(gm, value);
	}

	public static GameManagerScript build()
	{
		// Destroy takes each old object and its children out of the engine's list, so Find after a
		// rebuild cannot reach the previous scene.
		foreach (GameObject root in roots)
			Object.Destroy(root);
		roots.Clear();

		GameObject canvas = add("Canvas", null).with<CanvasGroup>();
		add("datC", canvas).with<Text>();
		add("LvlTxt", canvas).with<Text>();
		add("TextError", canvas).with<Text>().with<Animator>();
		GameObject baseUi = add("BaseUi", canvas).with<CanvasGroup>();
		add("SettingBtn", baseUi);
		add("EndBtn", baseUi, false);
		GameObject shop = add("Shop", canvas, false).with<CanvasGroup>();
		GameObject dialog = add("Dialog", canvas, false);
		add("DialogTxt", dialog).with<Text>();
		add("DialogBtn", dialog);
		add("Door", canvas, false).with<Animator>();
		GameObject winPanel = add("WinPanel", canvas, false);
		add("NewFslPanel", canvas, false);
		GameObject endAd = add("EndAd", winPanel);
		add("Promo", endAd).with<Image>().with<Button>().with<NativeShareScript>();
		add("YariBtn", endAd);
		GameObject dialogCrt = add("DialogCrt", canvas, false);
		add("CrtBtn", dialogCrt).with<Button>();
		GameObject exitDialog = add("ExitDialog", canvas, false);
		GameObject settingDlg = add("SettingDlg", canvas, false);
		add("OnOff", settingDlg).with<Image>();
		add("TextDb", canvas).with<Text>();
		add("FslUp", canvas).with<NativeShareScript>();
		GameObject reminder = add("Reminder", canvas).with<Animator>();
		GameObject gmUi = add("Gm", canvas).with<CanvasGroup>();
		add("BrdBtns", gmUi).with<CanvasGroup>();
		GameObject wrdText = add("WrdText", gmUi).with<Text>();

		GameObject mp = add("Mp", null);
		add("MpLv", mp);
		GameObject flag = add("FlgLv", mp).with<ParticleSystem>();

		GameObject brdGrp = add("BrdGrp", null, false);
		add("BrdTop", brdGrp);
		add("Effect", brdGrp).with<ParticleSystem>();
		add("BrdBg", brdGrp).with<SpriteRenderer>();
		GameObject wrdCircle = add("WrdCircle", brdGrp);
		// With WrdCircle at y -4.2 and Ansbkgg at y 3.2, the wheel sits below the answer box on
		// the board.
		wrdCircle.transform.localPosition = new Vector3(0, -4.2f, 0);
		add("WrcBk", wrdCircle).with<Animator>();
		add("Ansbkgg", brdGrp).transform.localPosition = new Vector3(0, 3.2f, 0);
		GameObject cards = add("Cards", brdGrp);
		add("StrtTxtLV", cards).with<TextMesh>();
		add("MkhTxt", cards).with<TextMesh>();
		add("CrtBar", cards).with<SpriteRenderer>();
		add("Crt", cards).with<Animator>();
		GameObject hlp = add("HlpCard", brdGrp, false).with<Animator>();
		GameObject hlpTxt = add("HlpTxtHolder", hlp);
		add("HlpTxt", hlpTxt).with<TextMesh>();
		add("HlpBgImg", hlpTxt).with<SpriteRenderer>();
		add("HlpOkBtn", hlpTxt);
		add("Hand", hlp);
		add("HlpCloseBtn", hlp);

		GameObject endEff = add("EndEff", null);
		for (int i = 0; i < 3; i++)
			add("EndEff" + i, endEff, false).with<ParticleSystem>();

		// Prefabs are assets, not part of the scene: they wait under an inactive holder.
		GameObject prefabs = add("Prefabs", null, false);
		// WordScript checks the tag word before a tile may start or join a drag; copies keep it,
		// since copy passes the tag on.
		GameObject cubeW = add("CubeW", prefabs).with<SpriteRenderer>().with<Animator>();
		cubeW.tag = "word";
		add("Hrf", cubeW).with<TextMesh>();
		GameObject prefabAns = add("Ans", prefabs, false).with<SpriteRenderer>().with<Animator>().with<WordScript>();
		add("AnsTxt", prefabAns).with<TextMesh>();
		GameObject lvbtn = add("Lvbtn", prefabs).with<SpriteRenderer>().with<LvbtnScript>();
		add("LvTxt", add("LvTxtHolder", lvbtn)).with<TextMesh>();
		// Marker must stay the second child of Lvbtn, because Host.screen reads it with
		// GetChild(1).
		add("Marker", lvbtn, false).with<SpriteRenderer>();
		GameObject line = add("Line", prefabs).with<LineRenderer>();

		// StoreScript shares this object because its Start fetches GameManagerScript with
		// GetComponent.
		GameObject manager = add("GameManager", null).with<AudioSource>().with<GameManagerScript>().with<StoreScript>();
		GameManagerScript gm = manager.GetComponent<GameManagerScript>();
		gm.LvbtnObj = lvbtn;
		gm.FlgLv = flag.transform;
		gm.item1Sprite = new Sprite { name = "challenge" };
		gm.item2Sprite = new Sprite { name = "crossword" };
		gm.AnsBoxH = new Sprite { name = "AnsBoxH" };
		gm.AnsBoxS = new Sprite { name = "AnsBoxS" };
		gm.line = line.GetComponent<LineRenderer>();
		gm.allaudio = new List<AudioClip>();
		for (int i = 0; i < 15; i++)
			gm.allaudio.Add(new AudioClip { name = "clip" + i });
		gm.DialogCrt = dialogCrt;
		gm.ExitDialog = exitDialog;
		gm.EndAd = endAd;
		gm.Reminder = reminder;
		set(gm, "wrdText", wrdText.GetComponent<Text>());
		set(gm, "PrefabCubeW", cubeW);
		set(gm, "PrefabAns", prefabAns);
		set(gm, "Ss", shop);
		set(gm, "Dialog", dialog);
		set(gm, "Gm", gmUi);
		set(gm, "BrdGrp", brdGrp);
		set(gm, "Mp", mp);
		return gm;
	}
}
