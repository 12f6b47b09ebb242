/*
 * Sets DataManager fields directly, then lets the shell run frames or click handlers and checks
 * what follows. The tests cover how gear, its effects and potions add into the totals, how
 * experience levels the hero and a new hero resets, how quitting saves for the next start, and
 * where message boxes and floating notices appear.
 */
using System.Linq;
using Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class DataTests
    {
        [Fact]
        public void TotalsAddEnchantedGearWithItsEffectsAndPotions()
        {
            Shell shell = Play.Start();
            DataManager data = DataManager.Instance;
            data.weaponAttackMin = 10f;
            data.weaponAttackMax = 20f;
            data.weaponAttackSpeed = 0.2f;
            data.weaponCurrentLevel = 10;
            data.weaponAddEffectNumber = new[] { 0, 3, 4, 8 };
            data.weaponAddEffectCount = new[] { 5f, 0.1f, 2f, 50f };
            data.amuletAddEffectNumber = new[] { 1, 7, 0, 0, 0 };
            data.amuletAddEffectCount = new[] { 4f, 3f, 0f, 0f, 0f };
            data.amuletCurrentLevel = 5;
            data.PortionAttack = 7f;
            // The totals are recomputed by this call, so every field above is set before it. Gear
            // attack minimum 20 is double the weapon's 10 at +10, as EquipmentTests' +10 sword
            // shows 50 for its 25.
            data.StatCalculation();

            Assert.Equal(20f, data.JangbiAttackMin);
            Assert.Equal(50f, data.JangbiAttackMax);
            Assert.Equal(5f, data.JangbiDefense);
            Assert.Equal(100f, data.JangbiHp);
            Assert.Equal(0.1f, data.JangbiAttackSpeed, 4);
            Assert.Equal(2f, data.goldUp);
            Assert.Equal(3f, data.expUp);
            // Attack minimum 39 is gear 20 plus potion 7 plus 12, the base attack the body duel
            // expects. Defense 8 is gear 5 plus that duel's base 3.
            Assert.Equal(39f, data.attackMin);
            Assert.Equal(69f, data.attackMax);
            Assert.Equal(8f, data.defense);
            Assert.Equal(250f, data.max_hp);
            Assert.Equal(1.1f, data.attackSpeed, 4);
        }

        [Fact]
        public void ExpLevelsTheHeroUpAndANewHeroStartsOverInTheGuild()
        {
            Shell shell = Play.Start();
            DataManager data = DataManager.Instance;
            data.gold = 300;
            data.exp_Current = 260;
            // One frame lets the level-up run: 260 exp raises the hero to level 3, nothing is left
            // over, and the next threshold is 226.
            shell.Run("wait 0.1");
            Assert.Equal(3, data.playerLevel);
            Assert.Equal(3, data.playerBestLevel);
            Assert.Equal(0, data.exp_Current);
            Assert.Equal(226, data.exp_Max);
            Assert.Equal(18f, data.attackMin);
            Assert.Equal(190f, data.max_hp);

            data.player_die = true;
            data.PortionHp = 50f;
            // With player_die set, PlayerStatStart starts a new hero. The guild number moves to 2
            // and level drops to 1, while best level and gold stay. Max hp 150 includes the 50
            // from PortionHp, and current hp is filled to it.
            shell.Run("click DataManager.PlayerStatStart");
            Assert.Equal(2, data.playerGuildNumber);
            Assert.Equal(1, data.playerLevel);
            Assert.Equal(3, data.playerBestLevel);
            Assert.Equal(0, data.exp_Current);
            Assert.False(data.player_die);
            Assert.Equal(150f, data.max_hp);
            Assert.Equal(150f, data.playerCurrent_hp);
            Assert.Equal(300, data.gold);
        }

        [Fact]
        public void QuitSavesAndTheNextStartLoadsTheGame()
        {
            Shell shell = Play.Start();
            DataManager data = DataManager.Instance;
            data.gold = 1234;
            data.exp_Current = 150;
            data.questLevel = 7;
            data.bossRiedTicket = 3;
            data.S_Portion[4] = 9;
            data.shieldName = "Rare Shield";
            data.shieldAddEffectCount = new[] { 1f, 2f, 3f, 4f };
            // A frame runs before quitting so the 150 exp has raised the hero to level 2 before
            // the save is written.
            shell.Run("wait 0.1");
            shell.Run("quit");

            // This start reads the save that the quit wrote, so DataManager.Instance must be
            // fetched again.
            Play.Start(keepSave: true);
            data = DataManager.Instance;
            Assert.Equal(1234, data.gold);
            Assert.Equal(2, data.playerLevel);
            Assert.Equal(7, data.questLevel);
            Assert.Equal(3, data.bossRiedTicket);
            Assert.Equal(9, data.S_Portion[4]);
            Assert.Equal("Rare Shield", data.shieldName);
            Assert.Equal(4f, data.shieldAddEffectCount[3]);
            Assert.Equal(25f, data.attackMin);
        }

        [Fact]
        public void MessagesShowInTheBoxAndNoticesFloatUnderTheHud()
        {
            Shell shell = Play.Start();
            shell.Run("click DataManager.MessageBox first");
            shell.Run("close MessagePanel");
            // Even with time stopped, the box opens and shows the new text.
            Time.timeScale = 0f;
            shell.Run("click DataManager.MessageBox second");
            Assert.True(Play.Object("MessagePanel").activeInHierarchy);
            Assert.Equal("second", Play.Text("MessageBoxText"));
            Time.timeScale = 1f;

            shell.Run("click DataManager.InfoMessage Guild Level UP.");
            GameObject notice = Play.Object("MessageText(Clone)");
            Assert.Equal("HUD", notice.transform.parent.name);
            Assert.Equal("Guild Level UP.", notice.GetComponent<Text>().text);
            Assert.Equal(1f, notice.transform.localScale.x);
            // At an upward speed of 100 to 199 the notice is at least 100 up after a second. After
            // 2.5 s in all it is destroyed, and UnityEngine.Object's == makes a destroyed object
            // equal null.
            Assert.InRange(notice.GetComponent<Rigidbody2D>().velocity.y, 100f, 199f);
            shell.Run("wait 1");
            Assert.True(notice.transform.position.y >= 100f);
            shell.Run("wait 1.5");
            Assert.True(notice == null);
        }
    }
}
