/*
 * Calls the service lookups directly against the server VideoStub starts, with no database: a
 * video's counts, a video's search rank for a keyword, and turning a user name into a channel id.
 */
using System;
using System.Linq;
using ChannelAuthorityBuilder;
using Xunit;

namespace Tests
{
    public class VideoServiceTests
    {
        public VideoServiceTests()
        {
            VideoStub.Start();
        }

        [Fact]
        public void GetVideoDataGivesTheCounts()
        {
            var data = VideoManager.GetVideoData("vidGrill007").Single();
            Assert.Equal("Perfect Grilled Steak", data.Title);
            Assert.Equal(64000, data.Views);
            Assert.Equal(2500, data.Likes);
            Assert.Equal(70, data.DisLikes);
            Assert.Equal(150, data.CommentCount);
            // Only the date is compared, because the publish time is relative to now.
            Assert.Equal(DateTime.Now.AddDays(-3).Date, data.PublishAt.Date);
        }

        [Fact]
        public void GetRankCountsAcrossPages()
        {
            // "pasta" matches five videos, three per page; the fifth is on the second page.
            Assert.Equal(5, KeywordManager.GetRank("vidVegan010", "pasta"));
            // 0 means the video is not among the results for "pasta".
            Assert.Equal(0, KeywordManager.GetRank("vidBread004", "pasta"));
        }

        [Fact]
        public void GetChannelIdFromUserNameResolvesTheName()
        {
            // The user name is passed in lower case as written.
            Assert.Equal("UCgrillGus03", ChannelManager.GetChannelIdFromUserName("grillgus"));
        }
    }
}
