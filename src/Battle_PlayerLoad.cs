/*
 * Asks BattleManager to load the player stat view each time this object is enabled.
 */
using UnityEngine;

public class Battle_PlayerLoad : MonoBehaviour 
{
	void OnEnable()
	{
		BattleManager.Instance.PlayerStatLoadView();
	}
}
