/*
 * Drives the field and tower screens through the shell and checks the sprite each background
 * shows: the field's first sprite after a stage clear, then the tower's frames stepping once a
 * floor is reached and holding on the last one.
 */
using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class BackgroundTests
    {
        [Fact]
        public void FieldBackgroundTurnsEachStageAndTowerFramesPlayOnceAFloor()
        {
            Shell shell = Play.Start();
            DataManager data = DataManager.Instance;
            var field = Play.Find<BG_Manager>();
            data.stageFirst = 9;
            data.stageSecond = 5;
            field.day = 9;
            shell.Run("click GameManager.Clear");
            shell.Run("wait 0.2");
            Assert.Equal(10, data.stageFirst);
            Assert.Same(field.BG_sprite[0], field.GetComponent<SpriteRenderer>().sprite);

            data.portionTopTicket = 1;
            data.playerAttack = 100000f;
            shell.Run("click ModeButton.PortionTop_Button");
            var tower = Play.Find<TopBGManager>();
            var frame = tower.GetComponent<SpriteRenderer>();
            // The large attack clears floors quickly, and up to 20 waits of 0.1 s give the tower
            // two seconds to reach floor 2 before the frame checks begin.
            for (int i = 0; i < 20 && data.PortionTopStage < 2; i++) shell.Run("wait 0.1");
            Assert.Same(tower.BG_sprite[0], frame.sprite);
            shell.Run("wait 0.1");
            Assert.Same(tower.BG_sprite[1], frame.sprite);
            shell.Run("wait 0.7");
            Assert.Same(tower.BG_sprite[tower.BG_sprite.Length - 1], frame.sprite);
        }
    }
}
