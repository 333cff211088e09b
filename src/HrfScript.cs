/// <summary>
/// One letter of a crossword word: its grid cell, whether it is the letter this word shares with an
/// earlier one, and which later word crosses it (-1 for none).
/// </summary>
public class HrfScript
{
	private int xHrf;
	private int yHrf;
	private bool moshtrk;
	private int conctedKlme = -1;

	public HrfScript(int xHrf, int yHrf)
	{
		this.xHrf = xHrf;
		this.yHrf = yHrf;
	}

	public bool isMoshtrk()
	{
		return moshtrk;
	}

	public void setMoshtrk(bool moshtrk)
	{
		this.moshtrk = moshtrk;
	}

	public int getConctedKlme()
	{
		return conctedKlme;
	}

	public void setConctedKlme(int conctedKlme)
	{
		this.conctedKlme = conctedKlme;
	}

	public int getxHrf()
	{
		return xHrf;
	}

	public int getyHrf()
	{
		return yHrf;
	}
}
