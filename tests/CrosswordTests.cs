/*
 * Checks crossword levels, where each later word shares one cell with an earlier word: finding the
 * later word fills that letter into the earlier word's cell and save, a crossing that completes a
 * word counts it, and checkGrid rebuilds every crossword level's grid from cell positions to test
 * its layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class CrosswordTests
{
	[Fact]
	public void findingALaterWordFillsTheCrossingIntoTheEarlierWord()
	{
		GameManagerScript gm = Play.startAt(0, 1);
		Play.run("level 1", "drag پر");
		// The single word-0 cell linked to word 1 is the crossing; its getNumWrd indexes پیر, word
		// 0's answer here, to get the letter it must now show, and word 0's save keeps '?'
		// everywhere else.
		WordScript linked = gm.getWrdAns().Select(c => c.GetComponent<WordScript>()).Single(w => w.getConctedKlme() == 1);
		Assert.Equal(0, linked.getNumKlm());
		string letter = "پیر".Substring(linked.getNumWrd(), 1);
		Assert.Equal(letter, linked.GetComponentInChildren<TextMesh>().text);
		Assert.Equal("???".Remove(linked.getNumWrd(), 1).Insert(linked.getNumWrd(), letter), PlayerPrefs.GetString("xRdAns0L10"));
		// In word 1 the crossing cell is inactive and read as '+', so the expected text is پر with
		// the shared letter replaced.
		Assert.Equal("پر".Replace(letter, "+"), string.Concat(gm.getWrdAns().Where(c => c.GetComponent<WordScript>().getNumKlm() == 1)
			.Select(c => c.activeSelf ? c.GetComponentInChildren<TextMesh>().text : "+")));
	}

	[Fact]
	public void aCrossingThatFillsAWordsLastLetterCountsThatWord()
	{
		Play.startAt(1, 1);
		// The crossing supplies word 0's last missing letter, so برگ counts as found, the level is
		// won and yWhlv goes from 1 to 2.
		Play.run("level 1", "drag گبر", "hint", "drag رگ", "wait 3");
		Assert.Equal("برگ", Play.cells(0));
		Assert.Equal(2, PlayerPrefs.GetInt("yWhlv"));
		Assert.True(Play.shown("WinPanel"));
	}

	[Fact]
	public void everyCrosswordLevelGetsAGridThatKeepsTheRules()
	{
		Play.everyLevel((level, gm) =>
		{
			if (Play.field<bool>("crss"))
				checkGrid(level, Play.field<string[]>("answer"), gm.getWrdAns());
		});
	}

	static void checkGrid(string level, string[] answer, List<GameObject> cells)
	{
		// Positions are measured from the first cell in steps of its width, so every cell is
		// expected to share that width.
		float size = cells[0].GetComponent<SpriteRenderer>().size.x;
		Vector3 origin = cells[0].transform.localPosition;
		// The grid sits in the normal board's box.
		foreach (GameObject c in cells)
			Play.assertInBox(level, c.transform.localPosition, size);
		Assert.True(size > 0.2f, level);
		var grid = new Dictionary<(int, int), List<WordScript>>();
		var words = cells.Select(c => c.GetComponent<WordScript>()).GroupBy(w => w.getNumKlm()).OrderBy(g => g.Key).ToList();
		Assert.Equal(answer.Length, words.Count);
		foreach (var word in words)
		{
			// Rounding offset / size gives integer grid places; with size 0.5, a cell 1.0 left of
			// and 0.5 below the first lands at (-2, -1).
			var at = word.Select(w => (x: (int)Math.Round((w.transform.localPosition.x - origin.x) / size), y: (int)Math.Round((w.transform.localPosition.y - origin.y) / size))).ToList();
			Assert.Equal(answer[word.Key].Length, at.Count);
			// Across words run right to left, down words top to bottom; word 0 lies across.
			bool across = at.Skip(1).All(p => p.y == at[0].y);
			Assert.True(word.Key > 0 || across, level);
			for (int i = 0; i < at.Count; i++)
			{
				Assert.Equal(across ? (at[0].x - i, at[0].y) : (at[0].x, at[0].y - i), at[i]);
				if (!grid.ContainsKey(at[i])) grid[at[i]] = new List<WordScript>();
				grid[at[i]].Add(word.ElementAt(i));
			}
			// Word 0 has no isMoshtrk cell and every later word exactly one, its side of the
			// crossing.
			Assert.Equal(word.Key == 0 ? 0 : 1, word.Count(w => w.isMoshtrk()));
		}
		// Each place is compared only with its right and upper neighbours, which covers every
		// adjacent pair once.
		foreach (var place in grid)
		{
			// A place holds one cell, or two at a crossing; a linked cell (getConctedKlme not -1)
			// may sit only at a two-cell place.
			Assert.True(place.Value.Count <= 2, level);
			foreach (WordScript w in place.Value)
				Assert.True(w.getConctedKlme() == -1 || place.Value.Count == 2, level + " linked cell without a crossing");
			if (place.Value.Count == 2)
			{
				// At a crossing the isMoshtrk cell is the later word's, the earlier cell links to
				// that word's index, and both must stand for the same letter.
				WordScript later = place.Value.Single(w => w.isMoshtrk()), earlier = place.Value.Single(w => !w.isMoshtrk());
				Assert.True(earlier.getNumKlm() < later.getNumKlm() && earlier.getConctedKlme() == later.getNumKlm(), level);
				Assert.Equal(answer[later.getNumKlm()][later.getNumWrd()], answer[earlier.getNumKlm()][earlier.getNumWrd()]);
			}
			// Cells of different words touch side by side only through a crossing.
			foreach (var next in new[] { (place.Key.Item1 + 1, place.Key.Item2), (place.Key.Item1, place.Key.Item2 + 1) })
				if (grid.TryGetValue(next, out var other))
					Assert.True(place.Value.Any(w => other.Any(o => o.getNumKlm() == w.getNumKlm())), level + " words touch at " + next);
		}
		// Since each later word has one isMoshtrk cell, answer.Length - 1 shared places means
		// every one of those cells lands on another word's cell.
		Assert.Equal(answer.Length - 1, grid.Count(p => p.Value.Count == 2));
	}
}
