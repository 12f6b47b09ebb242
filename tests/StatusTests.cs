/*
 * Checks the status window, the guild level-up, the top equipment strip and the auto-sacrifice
 * slider. Each test sets equipment and hero fields on DataManager.Instance, calls StatCalculation
 * where totals must change, then opens a window and waits a tick so its texts refresh.
 */
using Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class StatusTests
    {
        [Fact]
        public void StatusScreenShowsFourStatRowsAndTierColours()
        {
            Shell shell = Play.Start();
            DataManager data = DataManager.Instance;
            data.playerName = "Aron";
            data.shieldName = "Rare Shield";
            data.shieldMaxLevel = 20;
            data.shieldDefense = 10f;
            // StatCalculation recomputes the totals, so the shield's 10 shows in the window.
            data.StatCalculation();
            shell.Run("open StatWindow");
            shell.Run("wait 0.1");

            Assert.Equal(data.playerGuild + " Guild\n1th Hero Aron\nLEVEL 1", Play.Text("StatWindow/ProfileText"));
            // Row 1 adds base 3, equipment 10 and potion 0 into the total of 13.
            Assert.Equal("3", Play.Text("Basic_Text1"));
            Assert.Equal("10", Play.Text("Jangbi_Text1"));
            Assert.Equal("0", Play.Text("Portion_Text1"));
            Assert.Equal("13", Play.Text("Total_Text1"));
            Assert.True(Play.Object("Jangbi_Image1").activeSelf);
            // A shield with max level 20 gets a blue tier background with alpha 100. Its slot
            // image shows, while slot 0 stays hidden.
            Assert.Equal((Color)new Color32(0, 0, 255, 100), Play.Object("Jangbi_BG_Image1").GetComponent<Image>().color);
            Assert.False(Play.Object("Jangbi_Image0").activeSelf);
        }

        [Fact]
        public void GuildLevelUpPaysGoldOrIsRefused()
        {
            Shell shell = Play.Start();
            DataManager data = DataManager.Instance;
            shell.Run("open StatWindow");
            // A new game lacks the gold for the first level-up. With 1500 gold the level-up costs
            // 1000, leaving 500, and the next price becomes 4,000.
            shell.Run("click StatWindow.countryLevelUp_Button");
            Assert.Equal("There is not enough Gold.", Play.Text("MessageBoxText"));
            data.gold = 1500;
            shell.Run("click StatWindow.countryLevelUp_Button");
            Assert.Equal("Guild Level UP.", Play.Text("MessageBoxText"));
            Assert.Equal(2, data.countryLevel);
            Assert.Equal(500, data.gold);
            shell.Run("wait 0.1");
            Assert.Equal("LevelUp : 4,000Gold", Play.Text("countryLevelGold_Text"));
            // Level 150 is the highest, so a further level-up is refused.
            data.countryLevel = 150;
            shell.Run("click StatWindow.countryLevelUp_Button");
            Assert.Equal("Guild You have reached the highest level.", Play.Text("MessageBoxText"));
        }

        [Fact]
        public void TopStripShowsProfileAndSlotsInTierColours()
        {
            Shell shell = Play.Start();
            DataManager data = DataManager.Instance;
            data.weaponName = "Heroic Bow";
            data.weaponMaxLevel = 50;
            data.weaponImageNumber = 19;
            shell.Run("wait 0.1");
            Assert.Equal(data.playerGuild + "\n1th Hero " + data.playerName + "\nLEVEL 1", Play.Text("JangbiTopPanel/ProfileText"));
            GameObject strip = Play.Object("JangbiTopPanel");
            // The strip's child 1 + 7 = 8 shows Weapon sprite 19. Child 1 takes the tier colour of
            // a weapon with max level 50, and child 2 is hidden.
            Assert.Same(ImageManager.Instance.Weapon[19], strip.transform.GetChild(1 + 7).GetComponent<Image>().sprite);
            Assert.Equal((Color)new Color32(227, 74, 116, 100), strip.transform.GetChild(1).GetComponent<Image>().color);
            Assert.False(strip.transform.GetChild(2).gameObject.activeSelf);
        }

        [Fact]
        public void AutoSacrificeSliderRunsFromHundredToBestStage()
        {
            Shell shell = Play.Start();
            DataManager.Instance.bestStage = 250;
            shell.Run("open AutoSacrificePanel");
            Slider slider = Play.Object("StageSlider").GetComponent<Slider>();
            // The slider runs from 100 up to the best stage.
            Assert.Equal(100f, slider.minValue);
            Assert.Equal(250f, slider.maxValue);
            slider.value = 180.7f;
            shell.Run("wait 0.1");
            // 180.7 shows as 180, truncated rather than rounded.
            Assert.Equal("180 STAGE", Play.Text("StageText"));
            shell.Run("click AutoSacrificePanel.AutoSacrifice_Button");
            // Confirming stores the stage as SacrificeCount, turns auto sacrifice on and closes
            // the panel.
            Assert.Equal(180, DataManager.Instance.SacrificeCount);
            Assert.True(DataManager.Instance.AutoSacrificeOn);
            Assert.False(Play.Object("AutoSacrificePanel").activeSelf);
        }
    }
}
