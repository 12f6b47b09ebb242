/*
 * Uses potions through Portion_Button clicks, with counts set directly on the DataManager.Instance
 * arrays S_Portion, N_Portion and L_Portion, indexed by potion kind. Heals act at once, buffs
 * raise a stat until their timer runs out, and exchanges trade five potions of one size for one of
 * the next.
 */
using Host;
using Xunit;

namespace Game.Tests
{
    public class PotionTests
    {
        [Fact]
        public void PotionHealsAndBuffsUntilItsTimeRunsOut()
        {
            Shell shell = Play.Start();
            DataManager data = DataManager.Instance;
            data.S_Portion[0] = 1;
            data.S_Portion[1] = 1;
            data.playerCurrent_hp = 10f;
            float attack = data.attackMin;

            // Potion kind 0 heals the hero from 10 hp to between 20 and 40.
            shell.Run("click Portion_Button.S_portion_Button 0");
            Assert.InRange(data.playerCurrent_hp, 20f, 40f);
            // Potion kind 1 is used up and raises attackMin. One second later its buff icon fill
            // is between 0.8 and 0.99.
            shell.Run("click Portion_Button.S_portion_Button 1");
            Assert.Equal(0, data.S_Portion[1]);
            Assert.True(data.attackMin > attack);
            shell.Run("wait 1");
            Assert.True(Play.Object("S_portionBuffVIew1").activeSelf);
            Assert.InRange(Play.Object("portionCountImage1").GetComponent<UnityEngine.UI.Image>().fillAmount, 0.8f, 0.99f);

            // After 20 more seconds the buff is gone, and attackMin falls back to playerAttack
            // plus JangbiAttackMin.
            shell.Run("wait 20");
            Assert.Equal(0f, data.PortionAttack);
            Assert.Equal(data.playerAttack + data.JangbiAttackMin, data.attackMin);
            Assert.False(Play.Object("S_portionBuffVIew1").activeSelf);
        }

        [Fact]
        public void AutoModeDrinksTheLargestAndExchangesTradeFiveForOne()
        {
            Shell shell = Play.Start();
            DataManager data = DataManager.Instance;
            data.L_Portion[2] = 1;
            data.S_Portion[2] = 1;
            // Auto mode drinks the large kind-2 potion, keeps the small one and raises defense.
            shell.Run("click Portion_Button.AutoPortion_Button");
            shell.Run("wait 0.1");
            Assert.Equal("ON", Play.Text("AutoPortionButtonText"));
            Assert.Equal(0, data.L_Portion[2]);
            Assert.Equal(1, data.S_Portion[2]);
            Assert.True(data.PortionDefense > 0f);

            data.S_Portion[3] = 13;
            // Exchanging all turns 13 small potions into 2 normal ones with 3 left over, since 13
            // / 5 = 2 remainder 3.
            shell.Run("click Portion_Button.PortionChangeS_N_ALL_Button");
            Assert.Equal(3, data.S_Portion[3]);
            Assert.Equal(2, data.N_Portion[3]);
            Assert.Equal("All exchanges for each potion have been completed.", Play.Text("MessageBoxText"));
            data.N_Portion[3] = 11;
            // The N to L button trades only one set: 11 normal potions become 6, plus 1 large.
            shell.Run("click Portion_Button.PortionChangeN_L_Button");
            Assert.Equal(6, data.N_Portion[3]);
            Assert.Equal(1, data.L_Portion[3]);
            Assert.Equal("Replacement of each set is completed for each potion.", Play.Text("MessageBoxText"));
        }
    }
}
