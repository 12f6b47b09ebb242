/*
 * Plays the game through Play.Start and a Shell that runs text commands such as wait, click and
 * open, then checks DataManager.Instance and scene objects found by name or tag. Each test starts
 * its own game, and values set on the data object before a click or wait drive what the scene does
 * next. The tests cover automatic fighting and levelling, table-driven enemy stats, critical hits,
 * hero death and replacement, and sacrifice.
 */
using System.Linq;
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class FieldTests
    {
        [Fact]
        public void HeroFightsTheWavesByItselfLevelsUpAndMeetsTheBossAtStageFive()
        {
            // A fresh start has a level 1 hero with a name and three enemies on the field.
            Shell shell = Play.Start();
            DataManager data = DataManager.Instance;
            Assert.Equal(1, data.playerLevel);
            Assert.NotEqual(string.Empty, data.playerName);
            Assert.Equal(3, Play.Enemies);
            shell.Run("wait 1");
            Assert.Contains("Lv 1 Mouse", shell.Run("show"));
            Assert.Contains("Lv 1 " + data.playerName, shell.Run("show"));

            // Three seconds later the hero is in a melee animation and has already killed, earned
            // gold and experience, and taken damage.
            shell.Run("wait 3");
            Assert.StartsWith("anim_melee_attack", Play.Object("PlayerActor").GetComponent<DevCharacter>().playing);
            Assert.True(data.totalKillMob > 0);
            Assert.True(data.gold > 0 && data.exp_Current > 0);
            Assert.True(data.playerCurrent_hp < data.max_hp);
            shell.Run("wait 16");
            Assert.True(data.playerLevel >= 2);
            Assert.True(data.stageSecond >= 3);
            // Waits one second at a time, at most 40 times, until the stage number reaches 5. The
            // equality check then shows that it stopped at 5 and did not pass it.
            for (int i = 0; i < 40 && data.stageSecond < 5; i++) shell.Run("wait 1");
            Assert.Equal(5, data.stageSecond);
            // Just over a second later the stage-5 enemy is a boss, and the player loop has logged
            // no errors during the whole run.
            shell.Run("wait 1.1");
            Assert.IsType<BossEnemy_00>(GameObject.FindGameObjectWithTag("Enemy").GetComponent<EnemyFSM>());
            Assert.Empty(PlayerLoop.Errors);
        }

        [Fact]
        public void EnemiesWakeInTheirBoxWithTheTablesNumbersAndBossesShowTheLevelOfTheirBonus()
        {
            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
            // Switches to a culture whose decimal separator is a comma, so the 1.5 attack speed
            // check also covers how the table numbers are parsed. The finally block restores the
            // previous culture for the other tests.
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                Shell shell = Play.Start();
                EnemyFSM mouse = GameObject.FindGameObjectWithTag("Enemy").GetComponent<EnemyFSM>();
                Assert.Equal(1.5f, mouse.enemyAttackSpeed);
                // Enemies are placed as children of the object named EnemyBox.
                Assert.Equal("EnemyBox", mouse.transform.parent.gameObject.name);

                // Stage 17-5 is stage index 85: two bonus steps, and the level shows both.
                DataManager data = DataManager.Instance;
                data.stageFirst = 17;
                data.stageSecond = 4;
                // Clearing 17-4 advances the game to 17-5, and its boss has spawned 1.2 seconds
                // later.
                shell.Run("click GameManager.Clear");
                shell.Run("wait 1.2");
                EnemyFSM boss = GameObject.FindGameObjectWithTag("Enemy").GetComponent<EnemyFSM>();
                Assert.IsType<BossEnemy_16>(boss);
                Assert.Equal(85 + 2, boss.enemyLevel);
                // Worked: 138 + 2 * 690 - 1 = 1517 is the boss attack expected with the two bonus
                // steps.
                Assert.Equal(138f + 2 * 690 - 1, boss.enemyAttack);
            }
            finally
            {
                System.Globalization.CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void CriticalStatMakesTheHerosHitsDouble()
        {
            Shell shell = Play.Start();
            DataManager data = DataManager.Instance;
            shell.Run("wait 0.1");
            // The mice can't dodge a level 60 hero, whose critical of 1100 makes every hit double.
            data.playerLevel = 60;
            data.playerCritical_per = 1100f;
            data.StatCalculation();
            EnemyFSM mouse = GameObject.FindGameObjectWithTag("Enemy").GetComponent<EnemyFSM>();
            float hp = mouse.enemyCurrent_hp;
            mouse.Damage();
            // The least damage allowed is a doubled attackMin less the mouse's defense.
            Assert.True(hp - mouse.enemyCurrent_hp >= data.attackMin * 2 - mouse.enemyDefense);
        }

        [Fact]
        public void DeadHeroIsCarriedOutAndANewHeroOfTheGuildStartsOver()
        {
            Shell shell = Play.Start();
            DataManager data = DataManager.Instance;
            // Dying at stage 3 lets the asserts below show that the new hero starts over at stage
            // 1. Zero hp makes isDie mark the death.
            data.stageSecond = 3;
            data.playerCurrent_hp = 0f;
            shell.Run("click PlayerMoveNew.isDie");
            Assert.True(data.player_die);
            Assert.Equal("Hero is dead \nStrengthen your equipment through your Enchant or shop!", Play.Text("MessageBoxText"));
            // The MineWorker moves right of x = -4 while the hero is dead and is back at exactly
            // -4 once the new hero plays.
            Transform worker = Play.Object("MineWorker").transform;
            shell.Run("wait 1");
            Assert.True(worker.position.x > -4f);

            // Waits up to 30 seconds for the death to end. The replacement is guild hero number 2,
            // at level 1, with a name.
            for (int i = 0; i < 30 && data.player_die; i++) shell.Run("wait 1");
            Assert.False(data.player_die);
            Assert.Equal(2, data.playerGuildNumber);
            Assert.Equal(1, data.playerLevel);
            Assert.Equal(1, data.stageSecond);
            Assert.NotEqual(string.Empty, data.playerName);
            shell.Run("wait 4");
            Assert.Equal(-4f, worker.position.x);
            Assert.True(Play.Enemies > 0);
            // Either the new hero has killed something or it has walked past x = -2.5, so either
            // result shows the field is running again.
            Assert.True(data.totalKillMob > 0 || Play.Object("Player").transform.position.x > -2.5f);
        }

        [Fact]
        public void SacButtonKillsTheHeroAndAutoSacrificeWaitsForItsStage()
        {
            Shell shell = Play.Start();
            DataManager data = DataManager.Instance;
            shell.Run("wait 0.1");
            // Sac_OB is visible during play and is hidden shortly after the Die click kills the
            // hero.
            Assert.True(Play.Object("Sac_OB").activeSelf);
            shell.Run("click PlayerMoveNew.Die");
            Assert.True(data.player_die);
            shell.Run("wait 0.1");
            Assert.False(Play.Object("Sac_OB").activeSelf);

            // Starts a second game and reads DataManager.Instance again, so the auto-sacrifice
            // half works on new data.
            shell = Play.Start();
            data = DataManager.Instance;
            data.bestStage = 120;
            shell.Run("open AutoSacrificePanel");
            // With a best stage of 120, the slider is set to stage 100 and confirmed. Clearing
            // 99-5 then moves to stage 100, where the hero is sacrificed within half a second.
            Play.Object("StageSlider").GetComponent<UnityEngine.UI.Slider>().value = 100f;
            shell.Run("click AutoSacrificePanel.AutoSacrifice_Button");
            data.stageFirst = 99;
            data.stageSecond = 5;
            shell.Run("click GameManager.Clear");
            shell.Run("wait 0.5");
            Assert.Equal(100, data.stageFirst);
            Assert.True(data.player_die);
        }
    }
}
