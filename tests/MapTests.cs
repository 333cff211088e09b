/*
 * Checks the level map: which buttons open a board, the slide to the next chapter after its last
 * level, that replaying an older chapter leaves coins and saved progress alone, and that a promo
 * tap after repeated wins opens one page.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MapTests
{
	[Fact]
	public void anOpenLevelButtonOpensItsLevelAndALockedOneDoesNot()
	{
		GameManagerScript gm = Play.start();
		// A fresh save opens only level 0, so tapping level 1 leaves the game in the map.
		Play.run("level 1");
		Assert.True(gm.isInMapOrNot());
		Play.run("level 0");
		Assert.False(gm.isInMapOrNot());
		Assert.Equal("شغل", Play.field<string[]>("answer")[0]);
	}

	[Fact]
	public void winningAChaptersLastLevelSlidesToTheNextChapter()
	{
		GameManagerScript gm = Play.startAt(0, 4);
		// Level 4 is chapter 0's last, as chapters 0 and 1 have five levels; the label carries 2
		// while qWhfs saves 1.
		Play.run("level 4", "drag کاخ", "drag خاک", "continue");
		Assert.Equal(System.Collections.Fa.faConvert("فصل2"), Play.text("LvlTxt"));
		Assert.True(Play.shown("NewFslPanel"));
		Assert.True(Play.shown("BtnHolderfake"));
		// After the slide the flag marker sits within 0.1 of the new chapter's first button in
		// height.
		Play.run("go", "wait 9");
		Assert.False(Play.shown("BtnHolderfake"));
		Assert.Equal(0, gm.getGameState());
		Assert.True(Math.Abs(gm.FlgLv.position.y - Play.levelButton(0).position.y) < 0.1f, gm.FlgLv.position + " " + Play.levelButton(0).position);
		Assert.Equal(1, PlayerPrefs.GetInt("qWhfs"));
	}

	[Fact]
	public void replayingAnOlderChaptersLastLevelLeavesTheNewestsProgress()
	{
		Play.startAt(2, 4);
		// Two chapters back, a win leaves coins at 90, yWhlv at 4 and qWhfs at 2.
		Play.run("prev", "prev", "level 4", "drag کاخ", "drag خاک", "wait 3", "continue", "next", "next");
		Assert.Equal("90", Play.coins);
		Assert.Equal(4, PlayerPrefs.GetInt("yWhlv"));
		Assert.Equal(2, PlayerPrefs.GetInt("qWhfs"));
		Assert.Equal("Untagged", Play.levelButton(4).tag);
	}

	[Fact]
	public void aPromoTapAfterManyWinsOpensOnePage()
	{
		Play.startAt(1);
		int promos = 0;
		// Each pass replays chapter 0's last level; the loop stops at the second promo, leaving it
		// on screen for the tap, and gives up after 40 wins.
		for (int win = 0; win < 40 && promos < 2; win++)
		{
			Play.run("prev", "level 4", "drag کاخ", "drag خاک", "wait 3");
			if (Play.shown("Promo")) promos++;
			if (promos < 2) Play.run("continue");
		}
		Assert.Equal(2, promos);
		// The console is captured only around the tap and restored in finally; its output must
		// mention browser exactly once.
		TextWriter console = Console.Out;
		StringWriter opened = new StringWriter();
		Console.SetOut(opened);
		try { Play.run("promo"); }
		finally { Console.SetOut(console); }
		Assert.Single(Regex.Matches(opened.ToString(), "browser"));
	}
}
