/*
 * Drives the mode buttons through Shell clicks and checks ModeNumber, the ticket counts on
 * DataManager.Instance and the panel texts. As the asserts show, ModeNumber 0 is the field, 1 the
 * boss raid, 2 the potion tower and 99 the duel. Entering a paid mode spends one ticket, and a
 * death either pays a result or re-enters while tickets remain. Where a test needs kills fast, it
 * sets a very large playerAttack, and its loops of short waits stop as soon as the wanted stage is
 * reached.
 */
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class ModeTests
    {
        [Fact]
        public void ModePanelShowsTicketsAndEntriesRefuseOrSpendOne()
        {
            Shell shell = Play.Start();
            DataManager data = DataManager.Instance;
            // The argument picks which mode the panel describes. Index 2 shows the potion tower
            // with zero tickets, so the entry is refused and the panel closes.
            shell.Run("click ModeButton.Mode_Panel_Button 2");
            Assert.Equal("Potion Tower", Play.Text("ModeTitle_Text"));
            Assert.Equal("0", Play.Text("ModeTicket_Text"));
            shell.Run("click ModeButton.Ticket_Button");
            Assert.Equal("There is no admission ticket.", Play.Text("MessageBoxText"));
            Assert.False(Play.Object("Mode_Panel").activeSelf);

            // With two raid tickets, entering through the panel spends one, switches to mode 1 and
            // leaves the time scale at 1.
            data.bossRiedTicket = 2;
            shell.Run("click ModeButton.Mode_Panel_Button 1");
            Assert.Equal("2", Play.Text("ModeTicket_Text"));
            shell.Run("click ModeButton.Ticket_Button");
            Assert.Equal(1, data.ModeNumber);
            Assert.Equal(1, data.bossRiedTicket);
            Assert.Equal(1f, Time.timeScale);
            // A second raid click while already in mode 1 spends nothing and only spawns a
            // message.
            shell.Run("click ModeButton.BossReid_Button");
            Assert.Equal(1, data.bossRiedTicket);
            Assert.Equal("Boss Battle mode.", Play.Object("MessageText(Clone)").GetComponent<UnityEngine.UI.Text>().text);
            shell.Run("wait 0.1");
            Assert.True(Play.Object("AutoBossMode").activeSelf);
            Assert.True(Play.Object("ModeButton_OB1").activeSelf);
            // AutoBossMode switches between 1 and 0 on each click.
            shell.Run("click ModeButton.AutoBossMode_Button");
            Assert.Equal(1, data.AutoBossMode);
            shell.Run("click ModeButton.AutoBossMode_Button");
            Assert.Equal(0, data.AutoBossMode);

            // The field button returns to mode 0. The Battle button only shows a message and
            // enters no mode.
            shell.Run("click ModeButton.fieldReid_Button");
            Assert.Equal(0, data.ModeNumber);
            shell.Run("click ModeButton.Battle_Button");
            Assert.Equal("Preparing to update ...", Play.Text("MessageBoxText"));
        }

        [Fact]
        public void RaidBossesPayTicketsAndGearAndADeathReentersWhileTicketsLast()
        {
            Shell shell = Play.Start();
            DataManager data = DataManager.Instance;
            data.bossRiedTicket = 2;
            data.playerAttack = 100000f;
            shell.Run("click ModeButton.BossReid_Button");
            shell.Run("wait 0.02");
            Assert.IsType<BossEnemy_00>(GameObject.FindGameObjectWithTag("Enemy").GetComponent<EnemyFSM>());
            // Waits in half-second steps, at most ten seconds, until the second raid stage. The
            // one boss kill paid one ticket for each tower and drew a reward, which Play.Drawn
            // shows.
            for (int i = 0; i < 20 && data.BossReidStage < 2; i++) shell.Run("wait 0.5");
            Assert.Equal(2, data.BossReidStage);
            Assert.Equal(1, data.portionTopTicket);
            Assert.Equal(1, data.jangbiTopTicket);
            Assert.NotEqual(string.Empty, Play.Drawn());

            // With auto entry on, a death re-enters the raid at full hp and spends the last
            // ticket: 2 - 1 on entry - 1 here = 0.
            data.AutoBossMode = 1;
            data.playerCurrent_hp = 1f;
            shell.Run("click PlayerMoveNew.Die");
            Assert.Equal(1, data.ModeNumber);
            Assert.Equal(0, data.bossRiedTicket);
            Assert.Equal(data.max_hp, data.playerCurrent_hp);
            Assert.Equal("Boss Battle Auto Entry\nRemaining ticket : 0", Play.Text("MessageBoxText"));
            // With no tickets left, the next death sends the hero to the field instead.
            shell.Run("click PlayerMoveNew.Die");
            Assert.Equal(0, data.ModeNumber);
            Assert.Equal("Your ability is here. Challenge again.", Play.Text("MessageBoxText"));
        }

        [Fact]
        public void TowersClimbAFloorAKillAndPayOnTheResultPanel()
        {
            Shell shell = Play.Start();
            DataManager data = DataManager.Instance;
            data.portionTopTicket = 1;
            data.jangbiTopTicket = 1;
            data.playerAttack = 100000f;
            // The potion tower is mode 2, and its floors are fought against TopEnemy_00.
            shell.Run("click ModeButton.PortionTop_Button");
            Assert.Equal(2, data.ModeNumber);
            shell.Run("wait 0.02");
            Assert.IsType<TopEnemy_00>(GameObject.FindGameObjectWithTag("Enemy").GetComponent<EnemyFSM>());
            // Each kill climbs one floor, so reaching floor 3 takes two kills.
            for (int i = 0; i < 20 && data.PortionTopStage < 3; i++) shell.Run("wait 0.5");
            Assert.Equal(3, data.PortionTopStage);

            long gold = data.gold;
            // Dying in a tower sets player_TopDie. 2.1 seconds later the result panel shows the
            // floor reached, the field is empty and the gold has been paid.
            shell.Run("click PlayerMoveNew.Die");
            Assert.True(data.player_TopDie);
            shell.Run("wait 2.1");
            Assert.Equal("3floor", Play.Text("StageResultText"));
            Assert.Equal(0, Play.Enemies);
            // The gold reward is floor * 37 * level, for example 3 * 37 * 1 = 111, formatted with
            // n0 grouping. The rune total ends between 6 and 8.
            Assert.StartsWith("Gold : " + (3 * 37 * data.playerLevel).ToString("n0") + "\nEnchant Rune : ", Play.Text("TopChallengeResult/RewardText"));
            Assert.True(data.gold >= gold + 3 * 37 * data.playerLevel);
            Assert.InRange(data.rune, 6, 8);

            // Returning to the field clears the tower death flag. Field fighting then resumes,
            // with more than two kills in five seconds.
            shell.Run("click PlayerMoveNew.Go_FieldReid");
            shell.Run("close TopChallengeResult");
            Assert.Equal(0, data.ModeNumber);
            Assert.False(data.player_TopDie);
            shell.Run("wait 5");
            Assert.True(data.totalKillMob > 2);

            shell.Run("click ModeButton.JangbiTop_Button");
            shell.Run("wait 0.02");
            Assert.IsType<TopEnemy_01>(GameObject.FindGameObjectWithTag("Enemy").GetComponent<EnemyFSM>());
            shell.Run("wait 1");
            shell.Run("click PlayerMoveNew.Die");
            shell.Run("wait 2.1");
            // The equipment tower uses TopEnemy_01, and its reward text lists the potion acquired.
            Assert.Contains("\nAcquired Potion : ", Play.Text("TopChallengeResult/RewardText"));
        }

        [Fact]
        public void ATowerOrRaidEnteredRightAfterATowerDeathFightsAndPaysOnlyForKills()
        {
            Shell shell = Play.Start();
            DataManager data = DataManager.Instance;
            data.portionTopTicket = 1;
            data.jangbiTopTicket = 1;
            data.bossRiedTicket = 1;
            // Dying at once in the potion tower leaves a result panel behind. The entries that
            // follow must still fight and pay normally.
            shell.Run("click ModeButton.PortionTop_Button");
            shell.Run("click PlayerMoveNew.Die");
            shell.Run("wait 2.1");
            shell.Run("close TopChallengeResult");

            data.playerAttack = 100000f;
            shell.Run("click ModeButton.JangbiTop_Button");
            for (int i = 0; i < 20 && data.JangbiTopStage < 3; i++) shell.Run("wait 0.5");
            Assert.Equal(3, data.JangbiTopStage);
            shell.Run("click PlayerMoveNew.Die");
            shell.Run("wait 2.1");
            shell.Run("close TopChallengeResult");

            // An attack of 12 cannot clear the raid boss in five seconds, so the raid stays at
            // stage 1 while the boss shows damage. Both tower tickets were spent on the two tower
            // entries.
            data.playerAttack = 12f;
            shell.Run("click ModeButton.BossReid_Button");
            shell.Run("wait 5");
            Assert.Equal(1, data.BossReidStage);
            Assert.Equal(0, data.portionTopTicket + data.jangbiTopTicket);
            EnemyFSM boss = GameObject.FindGameObjectWithTag("Enemy").GetComponent<EnemyFSM>();
            Assert.True(boss.enemyCurrent_hp < boss.enemyMax_hp);
        }

        [Fact]
        public void DuelEntriesLeaveTheFieldAndFieldButtonComesBack()
        {
            Shell shell = Play.Start();
            DataManager data = DataManager.Instance;
            // The duel sets ModeNumber 99 and BattleManager's own mode number 2, shows the duel
            // player and hides the field background.
            shell.Run("click ModeButton.JangbiBattleMode");
            Assert.Equal(99, data.ModeNumber);
            Assert.Equal(2, BattleManager.Instance.bt_modeNumber);
            Assert.True(Play.Object("Battle_Player").activeSelf);
            Assert.True(Play.Object("Battle_PlayerInsert").activeSelf);
            Assert.False(Play.Object("BG").activeSelf);
            // After three seconds no field enemies exist, and the duel player has lost hp, which
            // BattleManager tracks separately.
            shell.Run("wait 3");
            Assert.Equal(0, Play.Enemies);
            Assert.True(BattleManager.Instance.bt_playerCurrent_hp < BattleManager.Instance.bt_max_hp);

            // Leaving through the field button brings back the background, and half a second later
            // the three field enemies have returned.
            shell.Run("click ModeButton.fieldReid_Button");
            Assert.Equal(0, data.ModeNumber);
            Assert.False(Play.Object("Battle_Player").activeSelf);
            Assert.True(Play.Object("BG").activeSelf);
            shell.Run("wait 0.5");
            Assert.Equal(3, Play.Enemies);
        }
    }
}
