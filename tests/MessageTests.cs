using Host;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class MessageTests
    {
        [Fact]
        public void NoticeFloatsUpUnderHud()
        {
            Shell shell = Play.Start();
            var notice = (GameObject)Object.Instantiate(Resources.Load("Prefab/MessageText"), Vector3.zero, Quaternion.identity);
            notice.transform.localScale = new Vector3(3f, 3f, 3f);
            notice.GetComponent<MessageText>().Text("Guild Level UP.");

            Assert.Equal("HUD", notice.transform.parent.name);
            Assert.Equal("Guild Level UP.", notice.GetComponent<Text>().text);
            Assert.Equal(1f, notice.transform.localScale.x);
            Assert.InRange(notice.GetComponent<Rigidbody2D>().velocity.y, 100f, 199f);
            shell.Run("wait 1");
            Assert.True(notice.transform.position.y >= 100f);
        }
    }
}
