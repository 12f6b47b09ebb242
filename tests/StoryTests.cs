/*
 * Checks that the story types each page letter by letter, shows a Next button when a page ends,
 * and that Skip jumps to the tutorial.
 */
using Host;
using Xunit;

namespace Game.Tests
{
    public class StoryTests
    {
        [Fact]
        public void StoryTypesEachPageThenShowsItsNextButtonAndSkipEndsIt()
        {
            Shell shell = Play.Start();
            shell.Run("open StoryPanel");
            Assert.False(Play.Object("StartPanel").activeSelf);
            shell.Run("wait 0.5");
            // Half a second types the first five letters of the page, and 25 more seconds finish
            // it.
            Assert.Equal("Hundr", Play.Text("storyText"));
            shell.Run("wait 25");
            Assert.EndsWith("powerful Asmodians.", Play.Text("storyText"));
            Assert.True(Play.Object("Next_Button1").activeSelf);

            // Next hides its own button and starts typing the next page.
            shell.Run("click StoryManager.Next_Story1");
            Assert.False(Play.Object("Next_Button1").activeSelf);
            shell.Run("wait 0.5");
            Assert.Equal("Howev", Play.Text("storyText"));
            shell.Run("click StoryManager.Skip_button");
            Assert.True(Play.Object("TutorialPanel").activeInHierarchy);
            Assert.False(Play.Object("StoryPanel").activeSelf);
        }
    }
}
