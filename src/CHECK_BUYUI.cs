/*
 * Every frame, enables BUY only when the player can afford the price: SKIN_.COST in item mode,
 * CTO_COLORS.COST_ otherwise.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;

public class CHECK_BUYUI : MonoBehaviour {

	public Button BUY;
	public bool IS_ITEMS;

	void Update()
	{
		if (IS_ITEMS == true)
		{
			if (SKIN_.COST > GAME.PLAYER_MONEY)
			{
				BUY.interactable = false;
			}
			else
			{
				BUY.interactable = true;
			}

			// Runs after the skin check, so with a horn selected a flat 5000 price decides the
			// button.
			if (GUDOK_.HORN_SELECT == true)
			{
				if (GAME.PLAYER_MONEY < 5000)
				{
					BUY.interactable = false;
				}
				else
				{
					BUY.interactable = true;
				}

			}

		}
		else
		{
			if (CTO_COLORS.COST_ > GAME.PLAYER_MONEY)
			{
				BUY.interactable = false;
			}
			else
			{
				BUY.interactable = true;
			}
		}

	}
}
