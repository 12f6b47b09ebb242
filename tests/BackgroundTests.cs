using Host;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class BackgroundTests
    {
        [Fact]
        public void FieldBackgroundWrapsAfterTenAndTowerFramesPlayOnce()
        {
            Shell shell = Play.Start();
            var field = Play.Find<BG_Manager>();
            shell.Run("click BG_Manager.BG_Change");
            Assert.Same(field.BG_sprite[1], field.GetComponent<SpriteRenderer>().sprite);
            for (int i = 0; i < 9; i++) shell.Run("click BG_Manager.BG_Change");
            Assert.Same(field.BG_sprite[0], field.GetComponent<SpriteRenderer>().sprite);

            var tower = Play.Find<TopBGManager>();
            var frame = tower.GetComponent<SpriteRenderer>();
            shell.Run("click TopBGManager.BG_Change");
            Assert.Same(tower.BG_sprite[0], frame.sprite);
            shell.Run("wait 0.1");
            Assert.Same(tower.BG_sprite[1], frame.sprite);
            shell.Run("wait 5");
            Assert.Same(tower.BG_sprite[tower.BG_sprite.Length - 1], frame.sprite);
        }
    }
}
