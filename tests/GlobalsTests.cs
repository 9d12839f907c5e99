/*
 * Checks how Globals pulls a channel id or user name, and a video id, out of page addresses,
 * returning an empty string when there is no match.
 */
using ChannelAuthorityBuilder;
using Xunit;

namespace Tests
{
    public class GlobalsTests
    {
        [Fact]
        public void GetChannelStringTakesTheIdOrTheUserName()
        {
            Assert.Equal("UCabc", Globals.GetChannelString("https://www.youtube.com/channel/UCabc/videos"));
            // After /channel/, UCabc is taken and the rest after its slash dropped, while xyz is
            // refused.
            Assert.Equal(string.Empty, Globals.GetChannelString("https://www.youtube.com/channel/xyz"));
            Assert.Equal("someuser", Globals.GetChannelString("https://www.youtube.com/user/someuser/about"));
            Assert.Equal(string.Empty, Globals.GetChannelString("https://www.youtube.com/watch?v=abc"));
        }

        [Fact]
        public void GetVideoIdFromURLTakesWhatFollowsV()
        {
            Assert.Equal("abc", Globals.GetVideoIdFromURL("https://www.youtube.com/watch?v=abc"));
            Assert.Equal("abc", Globals.GetVideoIdFromURL("https://www.youtube.com/watch?v=abc&t=42s"));
            // v= counts only in the query: the same text in a path gives an empty string, and the
            // id stops at the next &.
            Assert.Equal(string.Empty, Globals.GetVideoIdFromURL("https://www.youtube.com/user/v=abc"));
            Assert.Equal(string.Empty, Globals.GetVideoIdFromURL("https://www.youtube.com/"));
        }
    }
}
