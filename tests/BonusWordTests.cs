/*
 * Checks the extra-word counter on MkhTxt: a dictionary word raises it and posts a message once
 * per save, a non-word does nothing, and a full counter pays coins.
 */
using System.IO;
using UnityEngine;
using Xunit;
using Fa = System.Collections.Fa;

public class BonusWordTests
{
	[Fact]
	public void aDictionaryWordGivesACardOnceAndANonWordNothing()
	{
		// Read before any play, so the last assert can compare the file afterwards.
		byte[] shipped = File.ReadAllBytes(Path.Combine(Application.streamingAssetsPath, "dicWord.db"));
		Play.startAt(4);
		Play.run("level 0", "drag لوم");
		// Expected texts go through faConvert because the screen holds shaped, visually ordered
		// text; لوم leaves the counter at 0 with no message.
		Assert.Equal(Fa.faConvert("0/5"), Play.mesh("MkhTxt"));
		Assert.Equal("", Play.message);
		Play.run("drag مال");
		Assert.Equal(Fa.faConvert("1/5"), Play.mesh("MkhTxt"));
		Assert.Equal(Fa.faConvert("یک کلمه اضافه پیدا شد"), Play.message);
		// The flag is kept in the save's copy of the dictionary; the shipped file stays as it is.
		Play.run("back", "level 0", "drag مال");
		Assert.Equal(Fa.faConvert("قبلا پیداش کردی !"), Play.message);
		Assert.Equal(1, PlayerPrefs.GetInt("GloMkh"));
		Assert.Equal(shipped, File.ReadAllBytes(Path.Combine(Application.streamingAssetsPath, "dicWord.db")));
	}

	[Fact]
	public void collectingFullCardsPays25CoinsAndRaisesTheLimit()
	{
		// GloMkh 4 puts the counter one short of 5, so مال fills it and opens DialogCrt in game
		// state 7.
		GameManagerScript gm = Play.startAt(4, 0, ("GloMkh", 4));
		Play.run("level 0", "drag مال");
		Assert.True(Play.shown("DialogCrt"));
		Assert.Equal(7, gm.getGameState());
		// Collecting pays 25 (90 to 115), empties the counter and raises the limit to 10; the
		// second tap finds nothing and pays nothing.
		Play.run("cards", "wait 1");
		Assert.Equal("115", Play.coins);
		Assert.Equal(10, PlayerPrefs.GetInt("UlyMkLim"));
		Assert.Equal(Fa.faConvert("0/10"), Play.mesh("MkhTxt"));
		Assert.Equal(0, gm.getGameState());
		Assert.False(Play.shown("DialogCrt"));
		Play.run("cards");
		Assert.Equal("115", Play.coins);
		Assert.Equal(Fa.faConvert("0/10"), Play.mesh("MkhTxt"));
	}
}
