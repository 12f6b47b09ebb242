/*
 * Each frame, this fills two stat panels side by side. One shows the registered hero from
 * BattleManager's bt_ fields; the other shows the current player from DataManager. Each panel has
 * three Text arrays (base, equipment, total) indexed the same way: 0 attack, 1 defense, 2 miss, 3
 * critical, 4 attack speed, 5 max HP. Each array therefore needs at least six elements. A total is
 * base plus equipment, and equipment attack is taken as the midpoint of its min and max.
 */
using UnityEngine;
using UnityEngine.UI;
using JsonFx.Json;

public class Battle_PlayerInsertView : MonoBehaviour 
{
	public Text InsertPlayerInfoText;
	public Text PlayingInfoText;

	public Text[] InsertPlayerStatText;
	public Text[] InsertPlayerJangbiStatText;
	public Text[] InsertPlayerTotalStatText;

	public Text[] PlayingPlayerStatText;
	public Text[] PlayingPlayerJangbiStatText;
	public Text[] PlayingPlayerTotalStatText;

	void Update () 
	{
		// An empty guild name means no hero is registered. In that case only the info line changes
		// to a placeholder, and the registered stat arrays keep whatever text they last held.
		if(BattleManager.Instance.bt_playerGuild != string.Empty)
		{
			InsertPlayerInfoText.text = BattleManager.Instance.bt_playerGuild + " Guild\n" + BattleManager.Instance.bt_playerGuildNumber.ToString("n0")+ "th Hero " + 
			BattleManager.Instance.bt_playerName + "\nLEVEL " + BattleManager.Instance.bt_playerLevel.ToString("n0");
			
			InsertPlayerStatText[0].text = BattleManager.Instance.bt_playerAttack.ToString("n0");
			InsertPlayerStatText[1].text = BattleManager.Instance.bt_playerDefense.ToString("n0");
			InsertPlayerStatText[2].text = BattleManager.Instance.bt_playerMiss.ToString("n0");
			InsertPlayerStatText[3].text = BattleManager.Instance.bt_playerCritical_per.ToString("n0");
			InsertPlayerStatText[4].text = BattleManager.Instance.bt_playerAttackSpeed.ToString("f1");
			InsertPlayerStatText[5].text = BattleManager.Instance.bt_playerMax_hp.ToString("n0");

			InsertPlayerJangbiStatText[0].text = ((BattleManager.Instance.bt_JangbiAttackMax + BattleManager.Instance.bt_JangbiAttackMin)*0.5f).ToString("n0");
			InsertPlayerJangbiStatText[1].text = BattleManager.Instance.bt_JangbiDefense.ToString("n0");
			InsertPlayerJangbiStatText[2].text = BattleManager.Instance.bt_JangbiMiss.ToString("n0");
			InsertPlayerJangbiStatText[3].text = BattleManager.Instance.bt_JangbiCritical_per.ToString("n0");
			InsertPlayerJangbiStatText[4].text = BattleManager.Instance.bt_JangbiAttackSpeed.ToString("f1");
			InsertPlayerJangbiStatText[5].text = BattleManager.Instance.bt_JangbiHp.ToString("n0");

			// Total attack adds the equipment midpoint to the base, so base 100 with equipment 20
			// to 40 shows 130.
			InsertPlayerTotalStatText[0].text = ((BattleManager.Instance.bt_playerAttack + (BattleManager.Instance.bt_JangbiAttackMax + BattleManager.Instance.bt_JangbiAttackMin)*0.5f)).ToString("n0");
			InsertPlayerTotalStatText[1].text = (BattleManager.Instance.bt_playerDefense + BattleManager.Instance.bt_JangbiDefense ).ToString("n0");
			InsertPlayerTotalStatText[2].text = (BattleManager.Instance.bt_playerMiss + BattleManager.Instance.bt_JangbiMiss).ToString("n0");
			InsertPlayerTotalStatText[3].text = (BattleManager.Instance.bt_playerCritical_per + BattleManager.Instance.bt_JangbiCritical_per ).ToString("n0");
			// Attack speeds are summed and shown with one decimal, unlike the whole-number stats.
			InsertPlayerTotalStatText[4].text = (BattleManager.Instance.bt_playerAttackSpeed + BattleManager.Instance.bt_JangbiAttackSpeed).ToString("f1");
			InsertPlayerTotalStatText[5].text = (BattleManager.Instance.bt_playerMax_hp+ BattleManager.Instance.bt_JangbiHp ).ToString("n0");
		}
		else
		{
			InsertPlayerInfoText.text = "등록용사 없음";
		}
		// The current player's panel is refreshed every frame whether or not a hero is registered.
		PlayingInfoText.text = DataManager.Instance.playerGuild + " Guild\n" + DataManager.Instance.playerGuildNumber.ToString("n0")+ "th Hero " + 
			DataManager.Instance.playerName + "\nLEVEL " + DataManager.Instance.playerLevel.ToString("n0");
		
		PlayingPlayerStatText[0].text = DataManager.Instance.playerAttack.ToString("n0");
		PlayingPlayerStatText[1].text = DataManager.Instance.playerDefense.ToString("n0");
		PlayingPlayerStatText[2].text = DataManager.Instance.playerMiss.ToString("n0");
		PlayingPlayerStatText[3].text = DataManager.Instance.playerCritical_per.ToString("n0");
		PlayingPlayerStatText[4].text = DataManager.Instance.playerAttackSpeed.ToString("f1");
		PlayingPlayerStatText[5].text = DataManager.Instance.playerMax_hp.ToString("n0");
		
		PlayingPlayerJangbiStatText[0].text = ((DataManager.Instance.JangbiAttackMax + DataManager.Instance.JangbiAttackMin)*0.5f).ToString("n0");
		PlayingPlayerJangbiStatText[1].text = DataManager.Instance.JangbiDefense.ToString("n0");
		PlayingPlayerJangbiStatText[2].text = DataManager.Instance.JangbiMiss.ToString("n0");
		PlayingPlayerJangbiStatText[3].text = DataManager.Instance.JangbiCritical_per.ToString("n0");
		PlayingPlayerJangbiStatText[4].text = DataManager.Instance.JangbiAttackSpeed.ToString("f1");
		PlayingPlayerJangbiStatText[5].text = DataManager.Instance.JangbiHp.ToString("n0");
		
		// The same formula as the registered panel, applied to DataManager's values.
		PlayingPlayerTotalStatText[0].text = ((DataManager.Instance.playerAttack + (DataManager.Instance.JangbiAttackMax + DataManager.Instance.JangbiAttackMin)*0.5f)).ToString("n0");
		PlayingPlayerTotalStatText[1].text = (DataManager.Instance.playerDefense + DataManager.Instance.JangbiDefense ).ToString("n0");
		PlayingPlayerTotalStatText[2].text = (DataManager.Instance.playerMiss + DataManager.Instance.JangbiMiss).ToString("n0");
		PlayingPlayerTotalStatText[3].text = (DataManager.Instance.playerCritical_per + DataManager.Instance.JangbiCritical_per ).ToString("n0");
		PlayingPlayerTotalStatText[4].text = (DataManager.Instance.playerAttackSpeed + DataManager.Instance.JangbiAttackSpeed).ToString("f1");
		PlayingPlayerTotalStatText[5].text = (DataManager.Instance.playerMax_hp+ DataManager.Instance.JangbiHp ).ToString("n0");
	}
}
