/*
 * Runs duels between the hero and a mirrored copy through BattleManager, checking the walk-in, the
 * exchange of hits, the clock, the result text and the stats each battle mode uses. Duel can be
 * called again on the same game to start a new duel. Result texts are Korean: 무승부 is a draw, 패배 a
 * loss and 승리 a win.
 */
using Host;
using Xunit;

namespace Game.Tests
{
    public class DuelTests
    {
        // As ModeButton's battle entries do: the duel's objects on, the mode set, then the setting.
        static BattleManager Duel(Shell shell, int mode)
        {
            DataManager.Instance.playerGuild = "Dawn";
            DataManager.Instance.playerName = "Aron";
            DataManager.Instance.shieldDefense = 5f;
            DataManager.Instance.weaponAttackMin = 20f;
            DataManager.Instance.weaponAttackMax = 30f;
            DataManager.Instance.StatCalculation();
            shell.Run("open Battle_Player");
            shell.Run("open Battle_Buttom_Panel");
            BattleManager.Instance.bt_modeNumber = mode;
            shell.Run("click BattleManager.Battle_Setting");
            return BattleManager.Instance;
        }

        [Fact]
        public void FightersWalkTradeHitsAndTheResultFollowsTheFlags()
        {
            Shell shell = Play.Start();
            DataManager.Instance.playerGuild = string.Empty;
            shell.Run("open Battle_PlayerInsert");
            shell.Run("wait 0.1");
            // With no guild the insert panel reports no registered hero. After Duel registers one,
            // the panel is closed and opened again so it shows the new hero.
            Assert.Equal("등록용사 없음", Play.Text("InsertPlayerInfoText"));

            BattleManager battle = Duel(shell, 1);
            shell.Run("close Battle_PlayerInsert");
            shell.Run("open Battle_PlayerInsert");
            shell.Run("wait 0.1");
            Assert.Equal("Dawn Guild\n1th Hero Aron\nLEVEL 1", Play.Text("InsertPlayerInfoText"));
            Assert.Equal("Lv 1 Aron", Play.Text("BT_Enemy/playerInfo"));
            Assert.True(Play.Object("BT_Player").transform.position.x > -2f);
            Assert.True(Play.Object("BT_Enemy").transform.position.x < 2f);

            shell.Run("wait 8");
            Assert.StartsWith("anim_melee_attack", Play.Object("BT_PlayerActor").GetComponent<DevCharacter>().playing);
            Assert.True(battle.bt_playerCurrent_hp < 100f);
            Assert.True(battle.bt_Enemy_playerCurrent_hp < 100f);
            // Eight seconds after the setting the clock reads 92, so it counts down from 100 in
            // whole seconds.
            Assert.Equal("VS\n92SEC", Play.Text("Battle_Time"));
            Assert.Equal(battle.PlayerDefenceTemp * 0.9f, battle.bt_defense);

            // 68 seconds in all is short of the 100-second limit, so at least one side has fallen
            // to hits, and the result text must match whichever die flags are set.
            shell.Run("wait 60");
            Assert.True(battle.bt_playerDie || battle.bt_Enemy_PlayerDie);
            Assert.Equal(battle.bt_playerDie && battle.bt_Enemy_PlayerDie ? "무승부" : battle.bt_playerDie ? "패배" : "승리", Play.Text("WinLoseResultText"));
        }

        [Fact]
        public void ADuelLeftMidFightStartsAfreshAndADoubleKnockOutIsADraw()
        {
            Shell shell = Play.Start();
            // Leaving a basic duel for the field raid after 5 s, then entering an equipment duel,
            // must set the fighters back: 4 s later the player has walked in again.
            shell.Run("click ModeButton.BasicBattleMode");
            shell.Run("wait 5");
            shell.Run("click ModeButton.fieldReid_Button");
            shell.Run("wait 1");
            shell.Run("click ModeButton.JangbiBattleMode");
            shell.Run("wait 4");
            Assert.True(Play.Object("BT_Player").transform.position.x > -2f);

            // The mirrored fighters swing in the same frames: with no miss, their next hits fell both.
            BattleManager battle = BattleManager.Instance;
            battle.bt_miss = battle.bt_Enemy_miss = 100f;
            battle.bt_playerCurrent_hp = battle.bt_Enemy_playerCurrent_hp = 1f;
            shell.Run("wait 3");
            Assert.True(battle.bt_playerDie && battle.bt_Enemy_PlayerDie);
            Assert.Equal("무승부", Play.Text("WinLoseResultText"));
        }

        [Fact]
        public void CriticalStatMakesEachFightersHitsDouble()
        {
            Shell shell = Play.Start();
            BattleManager battle = Duel(shell, 1);
            battle.bt_miss = battle.bt_Enemy_miss = 100f;
            // A critical chance of 1200 makes every hit critical. DamageC is called directly on
            // each side, and the expected hp takes the hit as twice the opponent's minimum attack
            // less the defender's defense.
            battle.bt_critical_per = battle.bt_Enemy_critical_per = 1200f;
            Play.Object("BT_Player").GetComponent<Battle_PlayerMove>().DamageC();
            Play.Object("BT_Enemy").GetComponent<Battle_EnemyPlayerMove>().DamageC();
            Assert.Equal(battle.bt_max_hp - (battle.bt_Enemy_attackMin * 2 - battle.bt_defense), battle.bt_playerCurrent_hp);
            Assert.Equal(battle.bt_Enemy_max_hp - (battle.bt_attackMin * 2 - battle.bt_Enemy_defense), battle.bt_Enemy_playerCurrent_hp);
        }

        [Fact]
        public void TimeOutKillsTheSideWithLessHpAndTiesGoToThePlayer()
        {
            Shell shell = Play.Start();
            BattleManager battle = Duel(shell, 1);
            // A zero timer ends the duel on the next frame and kills the side with less hp, here
            // the player at 40 against 60.
            battle.BattleTime = 0f;
            battle.bt_playerCurrent_hp = 40f;
            battle.bt_Enemy_playerCurrent_hp = 60f;
            shell.Run("wait 0.02");
            Assert.True(battle.bt_playerDie);
            Assert.False(battle.bt_Enemy_PlayerDie);
            Assert.Equal("패배", Play.Text("WinLoseResultText"));

            // The second Duel hides the previous result panel. Neither hp is changed before the
            // timeout, so the test treats it as a tie, and the enemy falls.
            Duel(shell, 1);
            Assert.False(Play.Object("Battle_ResultPanel").activeSelf);
            battle.BattleTime = 0f;
            shell.Run("wait 0.02");
            Assert.True(battle.bt_Enemy_PlayerDie);
            Assert.False(battle.bt_playerDie);
            Assert.Equal("승리", Play.Text("WinLoseResultText"));
        }

        [Fact]
        public void BodyBattleUsesBaseStatsAndEquipmentBattleAddsTheGear()
        {
            Shell shell = Play.Start();
            BattleManager battle = Duel(shell, 1);
            // Body battle leaves the gear out: attack 12 and defense 3 are the base values, and
            // both sides share one maximum attack.
            Assert.Equal(12f, battle.bt_attackMin);
            Assert.Equal(3f, battle.bt_defense);
            Assert.Equal(battle.bt_attackMax, battle.bt_Enemy_attackMax);
            shell.Run("wait 0.1");
            Assert.Equal("[신체전투]", Play.Text("Battle_Name"));

            Duel(shell, 2);
            // Equipment battle adds the gear: 32 is the base 12 plus the weapon's 20, 42 is 12
            // plus 30, and defense is 3 plus the shield's 5 on both sides.
            Assert.Equal(32f, battle.bt_attackMin);
            Assert.Equal(42f, battle.bt_attackMax);
            Assert.Equal(8f, battle.bt_defense);
            Assert.Equal(8f, battle.bt_Enemy_defense);
            Assert.Equal(150f, battle.bt_Enemy_playerCurrent_hp);
            shell.Run("wait 0.1");
            Assert.Equal("[장비전투]", Play.Text("Battle_Name"));
        }
    }
}
