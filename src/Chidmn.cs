using System;

/// <summary>
/// Lays out the answer cells of a normal board in one box on the board: one column while the words
/// fit one above the other, else two columns, the words of a column right-aligned.
/// </summary>
public class Chidmn
{
	// The box, in Ansbkgg's units: row 0 is at y 0 and rows go down.
	public const float boxWidth = 5.5f;
	public const float boxTop = 0.5f;
	public const float boxBottom = -3.0f;
	public const float maxSize = 0.7f;
	private const int maxOneColumn = 5;

	private int parsh;
	private float size;
	private float addX;

	public Chidmn(int wordCount, int firstWordLength)
	{
		if (wordCount <= maxOneColumn)
		{
			parsh = 100;
			size = Math.Min(fitRows(wordCount), boxWidth / firstWordLength);
			addX = (size / 2) * (firstWordLength - 1);
		}
		else
		{
			parsh = (wordCount + 1) / 2;
		}
	}

	// The largest cell that lets this many rows fit between the box's top and bottom.
	public static float fitRows(int rows)
	{
		return Math.Min(Math.Min(maxSize, 2 * boxTop), -boxBottom / (rows - 0.5f));
	}

	// Two columns: the first headed by a word of firstWordLength, the second by one of secondWordLength,
	// with one empty cell between them, centred together.
	public void updateChid(int firstWordLength, int secondWordLength)
	{
		size = Math.Min(fitRows(parsh), boxWidth / (firstWordLength + 1 + secondWordLength));
		addX = (firstWordLength + secondWordLength) * size / 2;
	}

	public int getParsh()
	{
		return parsh;
	}

	public float getAddX()
	{
		return addX;
	}

	public float getSize()
	{
		return size;
	}

	public float getSpace()
	{
		return size;
	}
}
