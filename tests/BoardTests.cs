/*
 * Drives the word board through the Play helper and checks what cells, the letter wheel, saved
 * answers and coins show after dragging, shuffling and revealing; one test opens every
 * non-crossword level and checks cell layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class BoardTests
{
	[Fact]
	public void draggingAWordShowsItInItsCells()
	{
		Play.startAt(4);
		Play.run("level 0");
		Assert.Equal("???", Play.cells(2));
		// Word 2 starts as three hidden cells; the drag shows it and saves it under xRdAns4L02,
		// while word 0 stays hidden.
		Play.run("drag بوم");
		Assert.Equal("بوم", Play.cells(2));
		Assert.Equal("بوم", PlayerPrefs.GetString("xRdAns4L02"));
		Assert.Equal("?????", Play.cells(0));
	}

	[Fact]
	public void shuffleKeepsTheWheelsLetters()
	{
		Play.startAt(4);
		Play.run("level 0");
		string before = Play.wheel;
		Assert.Equal(6, before.Length);
		Play.run("shuffle");
		Assert.Equal(before.OrderBy(c => c), Play.wheel.OrderBy(c => c));
		// The shuffle may reorder letters, but the sixth button must keep its own.
		Assert.Equal(before[5], Play.wheel[5]);
	}

	[Fact]
	public void everyNormalLevelFitsTheBoxWithoutOverlaps()
	{
		Play.everyLevel((level, gm) =>
		{
			if (Play.field<bool>("crss"))
				return;
			List<GameObject> cells = gm.getWrdAns();
			Assert.Equal(Play.field<string[]>("answer").Sum(w => w.Length), cells.Count);
			foreach (GameObject c in cells)
			{
				Vector3 p = c.transform.localPosition;
				float size = c.GetComponent<SpriteRenderer>().size.x;
				Play.assertInBox(level, p, size);
				foreach (GameObject d in cells.Where(d => d != c))
				{
					Vector3 q = d.transform.localPosition;
					// Two squares of side size overlap unless they are at least size apart on x or
					// on y; with size 0.5, cells at x 0 and 0.5 in one row pass, with 1e-4 slack
					// for float error.
					Assert.True(Math.Abs(p.x - q.x) >= size - 1e-4 || Math.Abs(p.y - q.y) >= size - 1e-4, level + " " + c.name + " " + d.name);
				}
			}
		});
	}

	[Fact]
	public void revealShowsAWholeWordAndRevealingAllWins()
	{
		Play.startAt(0);
		Play.run("level 0", "reveal");
		Assert.Equal("شغل", Play.cells(0));
		Assert.Equal("??", Play.cells(1));
		// A save without a coin value shows 90 coins (see the shop tests), so this reveal costs 50
		// and leaves 40.
		Assert.Equal(40, PlayerPrefs.GetInt("lxRvClFk"));
		Assert.Equal("40", Play.coins);
		Assert.False(Play.shown("WinPanel"));
		// The second reveal uncovers the last hidden word, so the level is won and yWhlv moves to
		// 1.
		Play.run("reveal");
		Assert.True(Play.shown("WinPanel"));
		Assert.Equal(1, PlayerPrefs.GetInt("yWhlv"));
	}
}
