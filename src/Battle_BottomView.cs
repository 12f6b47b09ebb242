/*
 * Each frame, this rebuilds the battle title, both fighters' stat panels and the countdown label
 * from the BattleManager singleton. It also runs the duel clock: it lowers BattleTime, scales both
 * sides' defense down as time passes, and at time-out marks a loser. The clock only advances while
 * this Update runs, so the battle timer depends on this view being active. The panels are built
 * before the defense decay below, so the defense line shows last frame's value.
 */
using UnityEngine;
using UnityEngine.UI;

public class Battle_BottomView : MonoBehaviour 
{
	public Text Battle_Name;
	public Text PlayerStat;
	public Text EnemyPlayerStat;
	public Text Battle_Time;

	void Update () 
	{
		// Modes 1 and 2 build the same stat text and differ only in the title. Any other mode
		// number leaves all three labels as they were last set.
		if(BattleManager.Instance.bt_modeNumber == 1)
		{
			Battle_Name.text = "[신체전투]";

			// Attack is shown as the midpoint of the min and max roll, so min 10 and max 20
			// display as 15. "n0" rounds to a whole number with group separators, while attack
			// speed keeps one decimal with "f1".
			PlayerStat.text = 
				BattleManager.Instance.bt_playerGuild + "Guild" + "\n" + 
				BattleManager.Instance.bt_playerGuildNumber.ToString("n0")+ "th Hero" + "\n" + 
				"Lv." + BattleManager.Instance.bt_playerLevel.ToString("n0") + " " + BattleManager.Instance.bt_playerName + "\n" +
				
				"공격 : " + ((BattleManager.Instance.bt_attackMax + BattleManager.Instance.bt_attackMin)*0.5f).ToString("n0") + "\n" +
				"방어 : " + BattleManager.Instance.bt_defense.ToString("n0") + "\n" +
				"회피 : " + BattleManager.Instance.bt_miss.ToString("n0") + "\n" +
				"치명 : " + BattleManager.Instance.bt_critical_per.ToString("n0") + "\n" +
				"공속 : " + BattleManager.Instance.bt_attackSpeed.ToString("f1");

			EnemyPlayerStat.text = 
				BattleManager.Instance.bt_Enemy_playerGuild + "Guild" + "\n" + 
				BattleManager.Instance.bt_Enemy_playerGuildNumber.ToString("n0")+ "th Hero" + "\n" + 
				
				"Lv." + BattleManager.Instance.bt_Enemy_playerLevel.ToString("n0") + " " + BattleManager.Instance.bt_Enemy_playerName + "\n" +

				"공격 : " + ((BattleManager.Instance.bt_Enemy_attackMax + BattleManager.Instance.bt_Enemy_attackMin)*0.5f).ToString("n0") + "\n" +
				"방어 : " + BattleManager.Instance.bt_Enemy_defense.ToString("n0") + "\n" +
				"회피 : " + BattleManager.Instance.bt_Enemy_miss.ToString("n0") + "\n" +
				"치명 : " + BattleManager.Instance.bt_Enemy_critical_per.ToString("n0") + "\n" +
				"공속 : " + BattleManager.Instance.bt_Enemy_attackSpeed.ToString("f1");
		}
		else if(BattleManager.Instance.bt_modeNumber == 2)
		{
			Battle_Name.text = "[장비전투]";

			PlayerStat.text = 
				BattleManager.Instance.bt_playerGuild + "Guild" + "\n" + 
				BattleManager.Instance.bt_playerGuildNumber.ToString("n0")+ "th Hero" + "\n" + 
				"Lv." + BattleManager.Instance.bt_playerLevel.ToString("n0") + " " + BattleManager.Instance.bt_playerName + "\n" +
				
				"공격 : " + ((BattleManager.Instance.bt_attackMax + BattleManager.Instance.bt_attackMin)*0.5f).ToString("n0") + "\n" +
				"방어 : " + BattleManager.Instance.bt_defense.ToString("n0") + "\n" +
				"회피 : " + BattleManager.Instance.bt_miss.ToString("n0") + "\n" +
				"치명 : " + BattleManager.Instance.bt_critical_per.ToString("n0") + "\n" +
				"공속 : " + BattleManager.Instance.bt_attackSpeed.ToString("f1");

			EnemyPlayerStat.text = 
				BattleManager.Instance.bt_Enemy_playerGuild + "Guild" + "\n" + 
				BattleManager.Instance.bt_Enemy_playerGuildNumber.ToString("n0")+ "th Hero" + "\n" + 
				
				"Lv." + BattleManager.Instance.bt_Enemy_playerLevel.ToString("n0") + " " + BattleManager.Instance.bt_Enemy_playerName + "\n" +

				"공격 : " + ((BattleManager.Instance.bt_Enemy_attackMax + BattleManager.Instance.bt_Enemy_attackMin)*0.5f).ToString("n0") + "\n" +
				"방어 : " + BattleManager.Instance.bt_Enemy_defense.ToString("n0") + "\n" +
				"회피 : " + BattleManager.Instance.bt_Enemy_miss.ToString("n0") + "\n" +
				"치명 : " + BattleManager.Instance.bt_Enemy_critical_per.ToString("n0") + "\n" +
				"공속 : " + BattleManager.Instance.bt_Enemy_attackSpeed.ToString("f1");
		}
		// The clock and the decay stop as soon as either death flag is set. That way the time-out
		// branch below runs at most once per duel, and the label keeps its last text afterwards.
		if(!BattleManager.Instance.bt_Enemy_PlayerDie && !BattleManager.Instance.bt_playerDie)
		{
			if(BattleManager.Instance.BattleTime > 0)
			{
				// "n0" rounds the remaining seconds, so 99.6 shows as 100.
				Battle_Time.text = "VS" + "\n" + BattleManager.Instance.BattleTime.ToString("n0") + "SEC";

				// The decrement is divided by playSpeed: at 2, a frame with deltaTime 0.02 takes
				// 0.01 off, and at 4 it takes 0.005. A playSpeed other than 1, 2 or 4 leaves the
				// clock where it is.
				if(DataManager.Instance.playSpeed == 1f)
					BattleManager.Instance.BattleTime -= Time.deltaTime * 1f;
				else if(DataManager.Instance.playSpeed == 2f)
					BattleManager.Instance.BattleTime -= Time.deltaTime * 0.5f;
				else if(DataManager.Instance.playSpeed == 4f)
					BattleManager.Instance.BattleTime -= Time.deltaTime * 0.25f;

				//방어력 감소율
				if(BattleManager.Instance.BattleTime > 95)
				{
					// Defense is recomputed every frame from the stored PlayerDefenceTemp and
					// EnemyDefenceTemp bases, not from the current value, so the factors never
					// compound. The bands are five seconds wide: full above 95, then 0.9, 0.8,
					// 0.7, 0.6, 0.5, 0.3 and 0.1. For example, BattleTime 72 gives 0.5, so a base
					// of 200 becomes 100.
					BattleManager.Instance.bt_defense = BattleManager.Instance.PlayerDefenceTemp * 1f;
					BattleManager.Instance.bt_Enemy_defense = BattleManager.Instance.EnemyDefenceTemp * 1f;
				}
				else if( BattleManager.Instance.BattleTime > 90)
				{
					BattleManager.Instance.bt_defense = BattleManager.Instance.PlayerDefenceTemp * 0.9f;
					BattleManager.Instance.bt_Enemy_defense = BattleManager.Instance.EnemyDefenceTemp * 0.9f;
				}
				else if( BattleManager.Instance.BattleTime > 85)
				{
					BattleManager.Instance.bt_defense = BattleManager.Instance.PlayerDefenceTemp * 0.8f;
					BattleManager.Instance.bt_Enemy_defense = BattleManager.Instance.EnemyDefenceTemp * 0.8f;
				}
				else if( BattleManager.Instance.BattleTime > 80)
				{
					BattleManager.Instance.bt_defense = BattleManager.Instance.PlayerDefenceTemp * 0.7f;
					BattleManager.Instance.bt_Enemy_defense = BattleManager.Instance.EnemyDefenceTemp * 0.7f;
				}
				else if( BattleManager.Instance.BattleTime > 75)
				{
					BattleManager.Instance.bt_defense = BattleManager.Instance.PlayerDefenceTemp * 0.6f;
					BattleManager.Instance.bt_Enemy_defense = BattleManager.Instance.EnemyDefenceTemp * 0.6f;
				}
				else if( BattleManager.Instance.BattleTime > 70)
				{
					BattleManager.Instance.bt_defense = BattleManager.Instance.PlayerDefenceTemp * 0.5f;
					BattleManager.Instance.bt_Enemy_defense = BattleManager.Instance.EnemyDefenceTemp * 0.5f;
				}
				else if( BattleManager.Instance.BattleTime > 65)
				{
					BattleManager.Instance.bt_defense = BattleManager.Instance.PlayerDefenceTemp * 0.3f;
					BattleManager.Instance.bt_Enemy_defense = BattleManager.Instance.EnemyDefenceTemp * 0.3f;
				}
				else if( BattleManager.Instance.BattleTime > 60)
				{
					// At 60 seconds or below no band matches, so defense stays at the last
					// assigned 10 percent until the clock reaches zero.
					BattleManager.Instance.bt_defense = BattleManager.Instance.PlayerDefenceTemp * 0.1f;
					BattleManager.Instance.bt_Enemy_defense = BattleManager.Instance.EnemyDefenceTemp * 0.1f;
				}
			}
			else
			{
				// When time runs out, the side with less HP dies and the result view opens.
				if(BattleManager.Instance.bt_playerCurrent_hp >= BattleManager.Instance.bt_Enemy_playerCurrent_hp)
				{
					// Equal HP goes to the player, so a tie marks the enemy as dead.
					BattleManager.Instance.bt_Enemy_PlayerDie = true;
					BattleManager.Instance.Battle_ResultView();
				}
				else
				{
					BattleManager.Instance.bt_playerDie = true;
					BattleManager.Instance.Battle_ResultView();
				}
			}
		}
	}
}
