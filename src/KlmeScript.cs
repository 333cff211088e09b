using System.Collections.Generic;

/// <summary>
/// A crossword word laid on the grid: across words run right to left, down words top to bottom.
/// </summary>
public class KlmeScript
{
	private string klme;
	private bool ofoghi;
	private List<HrfScript> horfs = new List<HrfScript>();

	public KlmeScript(string klme, int x, int y, bool ofoghi)
	{
		this.klme = klme;
		this.ofoghi = ofoghi;
		for (int i = 0; i < klme.Length; i++)
		{
			horfs.Add(ofoghi ? new HrfScript(x - i, y) : new HrfScript(x, y - i));
		}
	}

	public string getklme()
	{
		return klme;
	}

	public bool isOfoghi()
	{
		return ofoghi;
	}

	public List<HrfScript> gethorfs()
	{
		return horfs;
	}
}
