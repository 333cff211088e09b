using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds a crossword level's grid: word 0 lies across, every later word crosses exactly one word
/// placed before it at a letter they share, and words touch nowhere else.
/// </summary>
public class CrossManager
{
	private string[] answer;
	private List<KlmeScript> finalWrd = new List<KlmeScript>();
	private float addX;
	private float addY;
	private float size;

	public CrossManager(string[] answer)
	{
		this.answer = answer;
		finalWrd.Add(new KlmeScript(answer[0], 0, 0, true));
		if (!chidan(1))
		{
			Debug.Log("no crossword grid for " + string.Join(" ", answer));
		}
		int minX = int.MaxValue, maxX = int.MinValue, minY = int.MaxValue, maxY = int.MinValue;
		foreach (KlmeScript klm in finalWrd)
		{
			foreach (HrfScript hrf in klm.gethorfs())
			{
				minX = Math.Min(minX, hrf.getxHrf());
				maxX = Math.Max(maxX, hrf.getxHrf());
				minY = Math.Min(minY, hrf.getyHrf());
				maxY = Math.Max(maxY, hrf.getyHrf());
			}
		}
		// The grid fills the normal board's box at most, centred in it.
		float boxHeight = Chidmn.boxTop - Chidmn.boxBottom;
		size = Math.Min(Chidmn.maxSize, Math.Min(Chidmn.boxWidth / (maxX - minX + 1), boxHeight / (maxY - minY + 1)));
		addX = -(minX + maxX) / 2f;
		addY = (Chidmn.boxTop + Chidmn.boxBottom) / 2 / size - (minY + maxY) / 2f;
	}

	// Places word k and those after it, trying every crossing until all fit.
	private bool chidan(int k)
	{
		if (k == answer.Length)
			return true;
		for (int e = 0; e < k; e++)
		{
			KlmeScript old = finalWrd[e];
			for (int p = 0; p < old.getklme().Length; p++)
			{
				HrfScript cross = old.gethorfs()[p];
				if (cross.isMoshtrk() || cross.getConctedKlme() != -1)
					continue;
				for (int q = 0; q < answer[k].Length; q++)
				{
					if (answer[k][q] != old.getklme()[p])
						continue;
					bool ofoghi = !old.isOfoghi();
					KlmeScript klm = new KlmeScript(answer[k], cross.getxHrf() + (ofoghi ? q : 0), cross.getyHrf() + (ofoghi ? 0 : q), ofoghi);
					if (!fits(klm, q))
						continue;
					klm.gethorfs()[q].setMoshtrk(true);
					cross.setConctedKlme(k);
					finalWrd.Add(klm);
					if (chidan(k + 1))
						return true;
					finalWrd.RemoveAt(k);
					cross.setConctedKlme(-1);
				}
			}
		}
		return false;
	}

	// Every cell but the crossing is free with free cells beside it, and nothing sits just before or after the word.
	private bool fits(KlmeScript klm, int q)
	{
		List<HrfScript> horfs = klm.gethorfs();
		int dx = klm.isOfoghi() ? -1 : 0, dy = klm.isOfoghi() ? 0 : -1;
		int x0 = horfs[0].getxHrf(), y0 = horfs[0].getyHrf();
		if (taken(x0 - dx, y0 - dy) || taken(x0 + horfs.Count * dx, y0 + horfs.Count * dy))
			return false;
		for (int i = 0; i < horfs.Count; i++)
		{
			int x = horfs[i].getxHrf(), y = horfs[i].getyHrf();
			if (i != q && (taken(x, y) || taken(x + dy, y + dx) || taken(x - dy, y - dx)))
				return false;
		}
		return true;
	}

	private bool taken(int x, int y)
	{
		foreach (KlmeScript klm in finalWrd)
		{
			foreach (HrfScript hrf in klm.gethorfs())
			{
				if (hrf.getxHrf() == x && hrf.getyHrf() == y)
					return true;
			}
		}
		return false;
	}

	public float getAddX()
	{
		return addX;
	}

	public float getAddY()
	{
		return addY;
	}

	public float getSize()
	{
		return size;
	}

	public List<KlmeScript> getfinalWrd()
	{
		return finalWrd;
	}
}
