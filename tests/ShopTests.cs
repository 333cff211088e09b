using BazaarPlugin;
using TapsellSDK;
using UnityEngine;
using Xunit;
using Fa = System.Collections.Fa;

public class ShopTests
{
	[Fact]
	public void aPurchaseAddsCoinsOnlyWhenTheStorePays()
	{
		Play.start();
		Play.run("shop", "buy 1");
		Assert.Equal(Fa.faConvert("خرید انجام نشد"), Play.text("Dialog"));
		Assert.Equal("90", Play.coins);
		// The store pays only inside this try; finally resets the static switch so later tests,
		// run one at a time, meet a refusing store.
		BazaarIAB.setPaysForTest(true);
		try
		{
			Play.run("ok", "buy 1");
		}
		finally
		{
			BazaarIAB.setPaysForTest(false);
		}
		// Package 1 adds 300 to the 90 coins and sets Mrshd_1_pk.
		Assert.Equal(Fa.faConvert(" +300 سکه اضافه شد"), Play.text("Dialog"));
		Assert.Equal("390", Play.coins);
		Assert.Equal(390, PlayerPrefs.GetInt("lxRvClFk"));
		Assert.Equal(1, PlayerPrefs.GetInt("Mrshd_1_pk"));
	}

	[Fact]
	public void aWatchedVideoPaysAndNoAdSaysSo()
	{
		GameManagerScript gm = Play.start();
		Play.run("video 0");
		// A completed video pays 17 coins (90 to 107) and returns to game state 0.
		Assert.Equal("107", Play.coins);
		Assert.Equal(0, gm.getGameState());
		// The answer is static, so finally restores the default for later tests.
		Tapsell.answer = Tapsell.Answer.noAd;
		try
		{
			Play.run("ok", "video 1");
		}
		finally
		{
			Tapsell.answer = Tapsell.Answer.ad;
		}
		// faConvert shapes each line on its own, so the expected text keeps its line break.
		Assert.Equal(Fa.faConvert("در حال حاضر ویدیویی برای نمایش وجود\nندارد لطفا بعدا تلاش کنید "), Play.text("Dialog"));
		Assert.Equal("107", Play.coins);
	}

	[Fact]
	public void pastTheLastChapterALevelButtonOpensTheStorePage()
	{
		Play.startAt(23);
		// Cleared first, so a non-null value proves this tap opened a page; chapter 23 lies past
		// the last chapter.
		Application.lastOpenedURL = null;
		Play.run("level 0");
		Assert.NotNull(Application.lastOpenedURL);
		Assert.Equal(Fa.faConvert("مشاهده نسخه جدید..."), Play.message);
	}
}
