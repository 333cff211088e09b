using UnityEngine;

/// <summary>
/// A level button on the map: a tap opens its level (the button's name is the level's index).
/// </summary>
public class LvbtnScript : MonoBehaviour
{
	void OnMouseUpAsButton()
	{
		GameManagerScript gm = FindObjectOfType<GameManagerScript>();
		if (!gm.isInMapOrNot() || gm.getGameState() != 0)
			return;
		if (tag == "lvlUpdate")
		{
			gm.CheckNewVersion();
		}
		else if (tag != "lvlBtLock")
		{
			gm.inBrd(int.Parse(gameObject.name));
		}
	}
}
