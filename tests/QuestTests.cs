/*
 * Checks the quest line's timing and reward, and the quest upgrade's price and level cap, through
 * QuestText, QuestButtonText and the message box.
 */
using Host;
using Xunit;

namespace Game.Tests
{
    public class QuestTests
    {
        [Fact]
        public void QuestRunsByItselfAndPaysItsReward()
        {
            Shell shell = Play.Start();
            Assert.Equal("Looking for Quest ...", Play.Text("QuestText"));
            // Six seconds in, a quest shows its 50 gold reward. Ten seconds later it pays, posts a
            // notice and starts looking for the next quest.
            shell.Run("wait 6");
            Assert.EndsWith("\nReward : 50Gold", Play.Text("QuestText"));
            shell.Run("wait 10");
            Assert.Contains("<color=\"#E6FF00FF\">As a quest reward 50Gold up.</Color>", Play.Notices());
            Assert.Equal("Looking for Quest ...", Play.Text("QuestText"));
        }

        [Fact]
        public void UpgradePaysItsPriceOrIsRefused()
        {
            Shell shell = Play.Start();
            DataManager data = DataManager.Instance;
            data.gold = 499;
            // 499 gold is refused. 600 pays 500 for level 1, leaving 100, and the next price shows
            // as 1,000. Level 100 is the cap.
            shell.Run("click QuestManager.Quest_Upgrade_Button");
            Assert.Equal("There is not enough Gold.", Play.Text("MessageBoxText"));
            data.gold = 600;
            shell.Run("click QuestManager.Quest_Upgrade_Button");
            Assert.Equal(1, data.questLevel);
            Assert.Equal(100, data.gold);
            shell.Run("wait 0.1");
            Assert.Equal("Upgrade Gold\n1,000Gold", Play.Text("QuestButtonText"));
            data.questLevel = 100;
            shell.Run("click QuestManager.Quest_Upgrade_Button");
            Assert.Equal("I can not upgrade anymore.", Play.Text("MessageBoxText"));
        }
    }
}
