/*
 * Drives the equipment screens, the enchant window, the gem draw and the field drop through shell
 * clicks, checking the texts, stats and currencies they change. Hero gives each test the same
 * start: an equipped +10 Rare Sword whose one effect 8 has a count of 30, and a +0 Heroic Bow in
 * the inventory, with stats recomputed. Texts are read after a short wait where a screen needs a
 * frame to show them.
 */
using Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class EquipmentTests
    {
        static DataManager Hero(Shell shell)
        {
            DataManager data = DataManager.Instance;
            data.weaponName = "Rare Sword";
            data.weaponMaxLevel = 20;
            data.weaponImageNumber = 2;
            data.weaponAttackMin = 25f;
            data.weaponAttackMax = 55f;
            data.weaponCurrentLevel = 10;
            data.weaponAddEffectNumber = new[] { 8, 0, 0, 0 };
            data.weaponAddEffectCount = new[] { 30f, 0f, 0f, 0f };
            data.Inven_weaponName = "Heroic Bow";
            data.Inven_weaponMaxLevel = 50;
            data.Inven_weaponImageNumber = 19;
            data.Inven_weaponAttackMin = 40f;
            data.Inven_weaponAttackMax = 80f;
            data.StatCalculation();
            return data;
        }

        [Fact]
        public void EquipmentScreenPausesShowsItemsLocksSwapsAndDeletes()
        {
            Shell shell = Play.Start();
            DataManager data = Hero(shell);
            shell.Run("open JangbiTotalView");
            // Opening the total view pauses the game and shows the tutorial the first time.
            // Closing it later restores time, and on reopening the tutorial stays hidden.
            Assert.Equal(0f, Time.timeScale);
            Assert.True(Play.Object("JangbiTutorialPanel").activeSelf);
            shell.Run("click JangbiTotalView.JangbiTutorial_Close_Button");
            Assert.False(Play.Object("JangbiTutorialPanel").activeSelf);

            shell.Run("click JangbiTotalView.JangbiViewName_Button weapon");
            shell.Run("wait 0.1");
            // The +10 sword shows double its 25..55 attack, 50..110, and its effect 8 count of 30
            // reads as HP +60. Change_OB stays hidden while the equipped item is shown.
            Assert.Equal("<color=\"#0000ff\">+10 Rare Sword</Color>", Play.Text("Jangbi_name"));
            Assert.Equal("Lv.10", Play.Text("Jangbi_LevText"));
            Assert.StartsWith("ATK : 50~110", Play.Text("Jangbi_Content1"));
            Assert.Equal("HP +60\n", Play.Text("Jangbi_Content2"));
            Assert.False(Play.Object("Change_OB").activeSelf);

            shell.Run("click JangbiTotalView.JangbiViewName_Button Inven_weapon");
            // Viewing the inventory bow makes it the item the lock and delete buttons act on. Once
            // it is locked, the lock text reads Release and delete is refused.
            shell.Run("click JangbiTotalView.Jangbi_Lock_Button");
            shell.Run("wait 0.1");
            Assert.Equal("<color=\"#FF00CE\">+0 Heroic Bow</Color>", Play.Text("Jangbi_name"));
            Assert.Equal("Release", Play.Text("Lock_Inven"));
            shell.Run("click JangbiTotalView.Jangbi_Delete_Button");
            Assert.Equal("Locked equipment can not be deleted.", Play.Text("MessageBoxText"));
            Assert.Equal("Heroic Bow", data.Inven_weaponName);

            float attack = data.attackMax;
            // The change swaps the two slots whole: the sword keeps level 10 and its effect in the
            // inventory, and attack max loses the sword's 110 and gains the bow's 80 at +0.
            shell.Run("click JangbiTotalView.Jangbi_Change_Button");
            Assert.Equal("Heroic Bow", data.weaponName);
            Assert.Equal(19, data.weaponImageNumber);
            Assert.Equal("Rare Sword", data.Inven_weaponName);
            Assert.Equal(10, data.Inven_weaponCurrentLevel);
            Assert.Equal(30f, data.Inven_weaponAddEffectCount[0]);
            Assert.Equal(attack - 110f + 80f, data.attackMax);

            // This second lock click releases the lock taken before the swap, so the delete clears
            // the inventory slot's name, level and effects.
            shell.Run("click JangbiTotalView.Jangbi_Lock_Button");
            shell.Run("click JangbiTotalView.Jangbi_Delete_Button");
            Assert.Equal(string.Empty, data.Inven_weaponName);
            Assert.Equal(0, data.Inven_weaponCurrentLevel);
            Assert.Equal(0f, data.Inven_weaponAddEffectCount[0]);

            shell.Run("close JangbiTotalView");
            Assert.Equal(1f, Time.timeScale);
            shell.Run("open JangbiTotalView");
            Assert.False(Play.Object("JangbiTutorialPanel").activeSelf);
        }

        [Fact]
        public void CompareWindowAndNameListShowRingTwoItsOwnItems()
        {
            Shell shell = Play.Start();
            DataManager data = Hero(shell);
            data.ring2Name = "Magic Ring";
            data.ring2MaxLevel = 10;
            data.ring2CurrentLevel = 3;
            data.ring2AddEffectNumber = new[] { 4, 0, 0, 0, 0 };
            data.ring2AddEffectCount = new[] { 20f, 0f, 0f, 0f, 0f };
            data.Inven_ringName = "Rare Ring";
            data.Inven_ringMaxLevel = 20;
            data.Inven_ring2Name = "Heroic Ring";
            data.Inven_ring2MaxLevel = 50;
            shell.Run("open JangbiWindow");
            // Viewing ring2 makes the compare window show the inventory's second ring, with
            // RIng[1] as its image, and not the first inventory ring.
            shell.Run("click JangbiWindow.JangbiViewName_Button ring2");
            shell.Run("open JangbiViewWindow");
            shell.Run("wait 0.1");

            Assert.Equal("<color=\"#FF00CE\">+0 Heroic Ring</Color>", Play.Text("Inven_Jangbi_name"));
            Assert.Same(ImageManager.Instance.RIng[1], Play.Object("Inven_JanbiImage").GetComponent<Image>().sprite);
            Assert.Contains("HP +29", Play.Text("JangbiWindow/Jangbi_Content"));
            // Each entry in the name list shows +level and name in the item's colour, and an empty
            // slot reads Empty.
            Assert.Equal("<color=\"#007401\">+3 Magic Ring</Color>", Play.Text("ring2_Text"));
            Assert.Equal("<color=\"#FF00CE\">+0 Heroic Ring</Color>", Play.Text("Inven_ring2_Text"));
            Assert.Equal("<color=\"#0000ff\">+0 Rare Ring</Color>", Play.Text("Inven_ring1_Text"));
            Assert.Equal("Empty", Play.Text("amulet_Text"));
        }

        [Fact]
        public void EnchantPaysAndRaisesTheViewedItemOrRefuses()
        {
            Shell shell = Play.Start();
            DataManager data = Hero(shell);
            data.rune = 1000;
            data.gold = 100000;
            shell.Run("open JangbiTotalView");
            shell.Run("click JangbiTotalView.JangbiViewName_Button weapon");
            // Each view click gets a frame, and the enchant then acts on the last item viewed, the
            // inventory bow, not the equipped sword.
            shell.Run("wait 0.02");
            shell.Run("click JangbiTotalView.JangbiViewName_Button Inven_weapon");
            shell.Run("wait 0.02");
            shell.Run("open GanghwaView");
            shell.Run("click GanghwaView.Ganghwa_Button");
            Assert.Equal(1, data.Inven_weaponCurrentLevel);
            Assert.Equal(10, data.weaponCurrentLevel);
            // Enchanting the +0 bow costs 16 runes and 250 gold. The next attempt costs 32 runes.
            Assert.Equal(1000 - 16, data.rune);
            Assert.Equal(100000 - 250, data.gold);

            // A chance of -1 forces a failure: the runes are spent but the level stays at 1.
            Play.Find<GanghwaView>().Inven_weapon_Per = -1f;
            shell.Run("click GanghwaView.Ganghwa_Button");
            Assert.Equal("Enchant failure", Play.Text("MessageBoxText"));
            Assert.Equal(1, data.Inven_weaponCurrentLevel);
            Assert.Equal(1000 - 16 - 32, data.rune);

            shell.Run("click GanghwaView.GanghwaPer10Up_Button");
            Assert.Equal("There is no right to increase Enchant. Please shop in the store.", Play.Text("MessageBoxText"));
            data.reinforce10 = 1;
            Play.Find<GanghwaView>().Inven_weapon_Per = -1f;
            shell.Run("click GanghwaView.GanghwaPer10Up_Button");
            Assert.Equal(0, data.reinforce10);
            // Without a reinforce10 ticket the boost is refused. With one, the ticket is used up
            // and the chance rises by 10, from -1 to 9.
            Assert.Equal(9f, Play.Find<GanghwaView>().Inven_weapon_Per);

            data.rune = 10;
            shell.Run("click GanghwaView.Ganghwa_Button");
            Assert.Equal("Enchant Rune or lack of Gold.", Play.Text("MessageBoxText"));
            // With 10 runes the cost check refuses. At level 50, the bow's max, the max-level
            // message shows although runes are still short, so that check comes first.
            data.Inven_weaponCurrentLevel = 50;
            shell.Run("click GanghwaView.Ganghwa_Button");
            Assert.Equal("You can not do Enchant anymore.", Play.Text("MessageBoxText"));
        }

        [Fact]
        public void GemDrawSpendsSevenGemsAndRevealsTheItem()
        {
            Shell shell = Play.Start();
            DataManager data = Hero(shell);
            shell.Run("click GachaManager.Gacha_Button");
            Assert.Equal("Ruby is scarce.\nAcquire or buy from a store.", Play.Text("MessageBoxText"));

            data.dia = 10;
            shell.Run("click GachaManager.Gacha_Button");
            // With no gems the draw is refused. 10 gems drop to 3, so one draw costs 7.
            Assert.Equal(3, data.dia);
            Assert.True(Play.Object("Box").activeSelf);
            string drawn = Play.Drawn();
            Assert.NotEqual(string.Empty, drawn);
            shell.Run("click GachaManager.Box_Open");
            Assert.True(Play.Object("BoxOpen").activeSelf);
            // BoxOpen shows for about a second, then the drawn name appears. 0.6 s later the
            // window is at full scale, and the game stays paused until the close button.
            shell.Run("wait 1.1");
            Assert.False(Play.Object("BoxOpen").activeSelf);
            Assert.Contains(drawn, Play.Text("GachaName_Text"));
            shell.Run("wait 0.6");
            Assert.Equal(1f, Play.Object("GachaWindow").transform.localScale.x, 2);
            Assert.Equal(0f, Time.timeScale);
            shell.Run("click GachaManager.GachaPanel_Close_Button");
            Assert.False(Play.Object("GachaPanel").activeSelf);
            Assert.Equal(1f, Time.timeScale);
        }

        [Fact]
        public void FieldDropRollsAnItemIntoTheInventoryForFree()
        {
            // Seed 3 fixes the roll so the drop repeats. The drop fills the emptied inventory
            // weapon slot and spends no gems.
            Shell shell = Play.Start(seed: 3);
            DataManager data = Hero(shell);
            data.Inven_weaponName = string.Empty;
            shell.Run("click DataManager.Jangbi_random");
            Assert.NotEqual(string.Empty, Play.Drawn());
            Assert.Equal(0, data.dia);
        }
    }
}
