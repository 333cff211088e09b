/*
 * Drives the game through the Play and Host helpers. Each test starts a save with Play.start or
 * Play.startAt, runs text commands in order with Play.run, then checks coins, board cells, button
 * tags, shown panels and PlayerPrefs. Later commands build on earlier ones, so reordering them
 * changes what the asserts see.
 */
using System.Collections;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Fa = System.Collections.Fa;

public class StartTests
{
	[Fact]
	public void freshSaveShowsChapterOneWithLevelZeroOpen()
	{
		Play.start();
		Assert.Equal("90", Play.coins);
		Assert.Equal(Fa.faConvert("فصل1"), Play.text("LvlTxt"));
		Assert.Equal(5, GameObject.Find("BtnHolder").transform.childCount);
		Assert.Equal(new[] { "Untagged", "lvlBtLock", "lvlBtLock", "lvlBtLock", "lvlBtLock" }, Enumerable.Range(0, 5).Select(i => Play.levelButton(i).tag));
	}

	[Fact]
	public void tutorialLevelWonByDraggingPaysAndOpensLevelOne()
	{
		Play.start();
		// Step 1 takes the tag off the wheel's غ, so a drag over it spells شل.
		Play.run("level 0", "help", "drag شغل");
		Assert.Equal("???", Play.cells(0));
		Assert.Equal("شل", Play.cells(1));
		// Dragging the whole word fills the last cell and wins the level. After the wait the panel
		// is up and the reward has taken coins from 90 to 96.
		Play.run("drag شغل", "wait 4");
		Assert.True(Play.shown("WinPanel"));
		Assert.Equal("96", Play.coins);
		Assert.Equal(1, PlayerPrefs.GetInt("yWhlv"));
		Assert.Equal(3, PlayerPrefs.GetInt("GYOhpNm"));
		// The panel covers the board: the back button is refused under it.
		Play.run("back");
		Assert.True(Play.shown("WinPanel"));
		Assert.False(Host.gm.isInMapOrNot());
	}

	[Fact]
	public void hintCosts45CoinsAndUnder55OpensTheShop()
	{
		// Each hint costs 45 coins: the first takes 90 to 45 and opens the first letter.
		Play.startAt(0);
		Play.run("level 0", "hint");
		Assert.Equal("45", Play.coins);
		Assert.Equal("ش??", Play.cells(0));
		Play.run("hint");
		Assert.Equal("0", Play.coins);
		Assert.False(Play.shown("Shop"));
		// With 0 coins the third hint is refused and the shop opens, so the cell keeps the two
		// letters from the first two hints.
		Play.run("hint");
		Assert.Equal(Fa.faConvert("سکه کافی ندارید!"), Play.message);
		Assert.True(Play.shown("Shop"));
		Assert.Equal("شغ?", Play.cells(0));
	}

	[Fact]
	public void chaptersBrowseBackButNotPastTheNewest()
	{
		Play.startAt(2);
		Play.run("next");
		Assert.Equal(Fa.faConvert("ابتدا این فصل را تمام کنید"), Play.message);
		Assert.Equal(Fa.faConvert("فصل3"), Play.text("LvlTxt"));
		Play.run("prev");
		Assert.Equal(Fa.faConvert("فصل2"), Play.text("LvlTxt"));
		Assert.Equal(5, GameObject.Find("BtnHolder").transform.childCount);
		Assert.Equal("Untagged", Play.levelButton(4).tag);
		// Going back to the newest chapter shows its 10 buttons, with level 1 still locked.
		Play.run("next");
		Assert.Equal(10, GameObject.Find("BtnHolder").transform.childCount);
		Assert.Equal("lvlBtLock", Play.levelButton(1).tag);
	}

	[Fact]
	public void soundSwitchIsSavedAndSilencesTheGame()
	{
		GameManagerScript gm = Play.start();
		Play.run("settings", "sound");
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.Equal("off", GameObject.Find("OnOff").GetComponent<Image>().sprite.name);
		// This count is taken after muting, and it must not grow when a level opens.
		int played = gm.GetComponent<AudioSource>().played.Count;
		Play.run("level 0");
		Assert.Equal(played, gm.GetComponent<AudioSource>().played.Count);
	}

	[Fact]
	public void escapeAsksOnABoardAndLeavesForTheMenuOnTheMap()
	{
		GameManagerScript gm = Play.startAt(0);
		Play.run("level 0", "esc");
		Assert.True(Play.shown("ExitDialog"));
		Assert.Equal(10, gm.getGameState());
		// Declining closes the dialog, a second escape reopens it, and confirming returns to the
		// map.
		Play.run("exit no", "esc", "exit yes");
		Assert.True(gm.isInMapOrNot());
		Assert.False(Play.shown("ExitDialog"));
		// Clearing the record means the Menu check below only sees a load from these commands.
		SceneManager.lastLoaded = null;
		Assert.False(Host.command("esc") && Host.command("wait 1"));
		Assert.Equal("Menu", SceneManager.lastLoaded);
	}

	[Fact]
	public void newStartReadsTheSavedGame()
	{
		Play.start();
		Play.run("level 0", "help", "drag شل", "drag شغل", "continue", "settings", "sound");
		// A restart from the saved-data path must bring back the 96 coins, the unlocked level 1
		// and the muted sound.
		Host.start(Application.persistentDataPath);
		Assert.Equal("96", Play.coins);
		Assert.Equal("Untagged", Play.levelButton(1).tag);
		Assert.Equal("lvlBtLock", Play.levelButton(2).tag);
		Play.run("settings");
		Assert.Equal("off", GameObject.Find("OnOff").GetComponent<Image>().sprite.name);
	}
}
