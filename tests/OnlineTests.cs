/*
 * Checks the offer wall, its test scene and the ranking panel against Play.Server, with a device
 * id passed in the ANDROID_ID environment variable. Install detection reads
 * AndroidJavaObject.InstalledPackages, and the reward only arrives on a pause and resume after the
 * package appears in that list.
 */
using System;
using Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class OnlineTests
    {
        /// <summary>
        /// Reads Play.Server before starting and sets the device id only for the start. The finally
        /// block clears the id even when Start throws, so later tests run without it.
        /// </summary>
        static Shell StartOnDevice(string scene)
        {
            _ = Play.Server;
            Environment.SetEnvironmentVariable("ANDROID_ID", "device-1234");
            try { return Play.Start(scene); }
            finally { Environment.SetEnvironmentVariable("ANDROID_ID", null); }
        }

        [Fact]
        public void OfferWallListsOffersAndRewardsOnlyAnInstalledApp()
        {
            Shell shell = StartOnDevice("main");
            shell.Run("wait 0.2");
            Assert.Equal("Castle Builder", Play.Text("gameName0"));
            Assert.Equal("Dragon Farm", Play.Text("gameName1"));
            Assert.Equal(64, Play.Object("gameIcon1").GetComponent<Image>().sprite.texture.width);
            // Each offer row is an object named after its package. One listed offer is shown and
            // another is hidden.
            Assert.True(Play.Object("com.example.dragonfarm").activeSelf);
            Assert.False(Play.Object("com.example.puzzleroad").activeSelf);
            Assert.False(Play.Object("Button").activeSelf);

            shell.Run("open CPIWindow");
            // Play.Console captures the output of the click. The install click opens the store
            // link and closes the window.
            string opened = Play.Console(() => shell.Run("click CPI.InstallClick com.example.dragonfarm"));
            Assert.Equal("OpenURL: market://details?id=com.example.dragonfarm", opened.Trim());
            Assert.False(Play.Object("CPIWindow").activeSelf);
            // A pause and resume while the app is not installed pays nothing.
            shell.Run("pause");
            shell.Run("resume");
            Assert.Equal(0, DataManager.Instance.dia);

            // Once the package is listed, the next resume pays 2 dia, shows a message and records
            // the package with the server. The finally block empties the list for the other tests.
            AndroidJavaObject.InstalledPackages.Add("com.example.dragonfarm");
            try
            {
                shell.Run("pause");
                shell.Run("resume");
                shell.Run("wait 0.1");
            }
            finally { AndroidJavaObject.InstalledPackages.Clear(); }
            Assert.Equal(2, DataManager.Instance.dia);
            Assert.Equal("보상이 지급되었습니다.", Play.Text("MessageBoxText"));
            Assert.Contains("com.example.dragonfarm", Play.Server.Points);
        }

        [Fact]
        public void TestSceneLogsTheListAndTheFirstOffersReward()
        {
            string log = Play.Console(() =>
            {
                Shell shell = StartOnDevice("cpitest");
                shell.Run("wait 0.5");
            });
            // The test scene logs the list size and a reward for its first offer.
            Assert.Contains("CPI List Count >> 3", log);
            Assert.Contains("ReceiveReward > com.example.castlebuilder / 1", log);
        }

        [Fact]
        public void RankingTabsLoadTheirBoardsHighestFirst()
        {
            _ = Play.Server;
            Shell shell = Play.Start();
            shell.Run("open RankingPanel");
            Assert.Equal("Loading..", Play.Text("Rank_GuildName0"));
            Assert.Equal("Guild Hero Highest Level", Play.Text("RankNameText"));
            shell.Run("wait 0.1");
            // The board fills within 0.1 seconds. The first row's score is at least the 30th
            // row's, so the rows run highest first.
            Assert.NotEqual("Loading..", Play.Text("Rank_GuildName29"));
            Assert.True(int.Parse(Play.Text("Rank_Score0")) >= int.Parse(Play.Text("Rank_Score29")));

            // The tower tab changes which button variants are active, 3 and 0 here. Its board has
            // five entries, so row 6 keeps the loading text.
            shell.Run("click Ranking.PortionTop_Rank_Button");
            Assert.True(Play.Object("Rank_Button3").activeSelf);
            Assert.False(Play.Object("B_Rank_Button3").activeSelf);
            Assert.True(Play.Object("B_Rank_Button0").activeSelf);
            shell.Run("wait 0.1");
            Assert.Equal("Top of Potion Tower", Play.Text("RankNameText"));
            Assert.Equal("Cain", Play.Text("Rank_GuildName0"));
            Assert.Equal("45", Play.Text("Rank_Score0"));
            Assert.Equal("Bella", Play.Text("Rank_GuildName4"));
            Assert.Equal("Loading..", Play.Text("Rank_GuildName5"));
        }
    }
}
