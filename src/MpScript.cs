using UnityEngine;

/// <summary>
/// Places a chapter's level buttons on the map: a path that climbs its 12.8-unit holder from near the
/// bottom to below the top, weaving left and right, a little differently in each chapter. It starts and
/// ends in the middle, so one chapter's path goes on into the next one's.
/// </summary>
public class MpScript
{
	private const float bottom = -5.4f;
	private const float top = 5.4f;
	private const float weave = 2f;
	private int count;
	private int fsl;

	public MpScript(int count, int fsl)
	{
		this.count = count;
		this.fsl = fsl;
	}

	public float getxWord(int i)
	{
		// Two or three half turns, to the left or the right by chapter.
		float halfTurns = 2 + fsl % 2;
		float side = fsl % 4 < 2 ? 1 : -1;
		return side * weave * Mathf.Sin(Mathf.PI * halfTurns * i / (count - 1));
	}

	public float getyWord(int i)
	{
		return bottom + i * (top - bottom) / (count - 1);
	}
}
