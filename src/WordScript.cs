using UnityEngine;

/// <summary>
/// A letter tile. On the wheel it is spelt with by dragging; on the board it is an answer cell.
/// </summary>
public class WordScript : MonoBehaviour
{
	private const float radius = 1.1f;
	// One drag at a time runs over the wheel's tiles.
	private static bool drag;

	private GameManagerScript gm;
	private int index;
	private string letter;
	private float xWord;
	private float yWord;
	private bool selected;
	//crss
	private bool moshtrk;
	private int conctedKlm = -1;
	private int numKlm;
	private int numWrd;

	void Start()
	{
		gm = FindObjectOfType<GameManagerScript>();
	}

	// Wheel tile: the tiles sit evenly on a circle round the wheel's centre, tile 0 at the top.
	public void newWord(int count, int index, string letter)
	{
		this.index = index;
		this.letter = letter;
		float angle = Mathf.PI / 2 - 2 * Mathf.PI * index / count;
		xWord = radius * Mathf.Cos(angle);
		yWord = radius * Mathf.Sin(angle);
	}

	// Answer cell: words run right to left from addX, rows go down.
	public void newWordAnsObj(float addX, int parshNum, float spac, float canvasScale, int wordLength, int wordIndex, int letterIndex, string letter)
	{
		this.letter = letter;
		numKlm = wordIndex;
		numWrd = letterIndex;
		xWord = addX - letterIndex * spac;
		yWord = -parshNum * spac;
	}

	public float getxWord()
	{
		return xWord;
	}

	public float getyWord()
	{
		return yWord;
	}

	void OnMouseDown()
	{
		int state = gm.getGameState();
		if (tag == "word" && (state == 0 || state == 10 && (gm.getHlpNum() == 1 || gm.getHlpNum() == 2)))
		{
			drag = true;
			select();
		}
	}

	void OnMouseEnter()
	{
		if (drag && tag == "word" && !selected)
		{
			select();
		}
	}

	void OnMouseUp()
	{
		if (drag)
		{
			drag = false;
			gm.checkValid();
			foreach (GameObject bt in gm.getWrdBtn())
			{
				bt.GetComponent<WordScript>().selected = false;
			}
		}
	}

	private void select()
	{
		selected = true;
		gm.UpdateTxt(letter);
	}

	// startRndMve sets CubeRot: the tile takes its letter from the new order.
	void Update()
	{
		Animator anim = GetComponent<Animator>();
		if (anim != null && anim.GetBool("CubeRot"))
		{
			if (index < gm.shuflekalame.Length)
			{
				letter = gm.shuflekalame.Substring(index, 1);
				GetComponentInChildren<TextMesh>().text = letter;
			}
			anim.SetBool("CubeRot", false);
		}
	}

	public void setMshtrk(bool moshtrk)
	{
		this.moshtrk = moshtrk;
	}

	public bool isMoshtrk()
	{
		return moshtrk;
	}

	public void setConctedKlm(int conctedKlm)
	{
		this.conctedKlm = conctedKlm;
	}

	public int getConctedKlme()
	{
		return conctedKlm;
	}

	public void setNumKlm(int numKlm)
	{
		this.numKlm = numKlm;
	}

	public int getNumKlm()
	{
		return numKlm;
	}

	public void setNumWrd(int numWrd)
	{
		this.numWrd = numWrd;
	}

	public int getNumWrd()
	{
		return numWrd;
	}
}
